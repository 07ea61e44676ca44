using System;
using System.Collections;
using Entities;
using ISevicesLib.Factories;
using Communication.Commons.Defines;

namespace ExamineManager.Functions.Forms.DialogSearchs
{
    /// <summary>Lets the user pick a patient from all patients, filtered by name, code or phone.</summary>
    public partial class PatientSearchDialog : SearchDialog
    {
        #region "Properties"
        /// <summary>The patient chosen with OK or a double-click, or null when the dialog was cancelled.</summary>
        public PatientEntity PatientSelected
        {
            get { return SelectedEntity as PatientEntity; }
        }
        #endregion "end Properties"

        #region "Constructor"
        /// <param name="patient">The patient chosen before, preselected in the list; may be null.</param>
        public PatientSearchDialog(PatientEntity patient)
        {
            InitializeComponent();
            OldSelected = patient;
            NothingSelectedMessage = "Hãy chọn bệnh nhân";
        }
        #endregion

        #region "Override method"
        protected override IEnumerable LoadEntities()
        {
            ISevicesLib.IBusinessServices service = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            return service.SelectAllPatientNoPicture();
        }

        /// <summary>Mã BN, Họ tên, Ngày sinh (blank when unknown), Điện thoại (the mobile, else the phone).</summary>
        protected override string[] GetCells(object entity)
        {
            PatientEntity patient = (PatientEntity)entity;
            return new string[]
            {
                FunctionCommon.IntIdToString(patient.Id),
                patient.FullName,
                patient.Birthday == DateTime.MinValue ? "" : patient.Birthday.ToString("dd-MM-yyyy"),
                string.IsNullOrEmpty(patient.MobiPhone) ? patient.Phone : patient.MobiPhone
            };
        }

        protected override string[] GetSearchKeys(object entity)
        {
            PatientEntity patient = (PatientEntity)entity;
            return new string[] { FunctionCommon.IntIdToString(patient.Id), patient.FullName, patient.Phone, patient.MobiPhone };
        }

        protected override int GetId(object entity)
        {
            return ((PatientEntity)entity).Id;
        }
        #endregion
    }
}
