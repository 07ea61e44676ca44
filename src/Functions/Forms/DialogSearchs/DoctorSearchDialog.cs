using System.Collections;
using Entities;
using ISevicesLib.Factories;
using Communication.Commons.Defines;
using ExamineManager.Commons;

namespace ExamineManager.Functions.Forms.DialogSearchs
{
    /// <summary>Lets the user pick a doctor (an employee of the doctors' group), filtered by name.</summary>
    public partial class DoctorSearchDialog : SearchDialog
    {
        #region "Properties"
        /// <summary>The doctor chosen with OK or a double-click, or null when the dialog was cancelled.</summary>
        public EmployeeEntity DoctorSelected
        {
            get { return SelectedEntity as EmployeeEntity; }
        }
        #endregion "end Properties"

        #region "Constructor"
        /// <param name="doctor">The doctor chosen before, preselected in the list; may be null.</param>
        public DoctorSearchDialog(EmployeeEntity doctor)
        {
            InitializeComponent();
            OldSelected = doctor;
            NothingSelectedMessage = "Hãy chọn bác sỹ";
        }
        #endregion

        #region "Override method"
        protected override IEnumerable LoadEntities()
        {
            ISevicesLib.IBusinessServices service = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            return service.SelectEmployeeByGroupState(Constants.DoctorTypeID);
        }

        /// <summary>Mã NV, Họ tên.</summary>
        protected override string[] GetCells(object entity)
        {
            EmployeeEntity doctor = (EmployeeEntity)entity;
            return new string[] { FunctionCommon.IntIdToString(doctor.Id), doctor.FullName };
        }

        protected override string[] GetSearchKeys(object entity)
        {
            return new string[] { ((EmployeeEntity)entity).FullName };
        }

        protected override int GetId(object entity)
        {
            return ((EmployeeEntity)entity).Id;
        }
        #endregion
    }
}
