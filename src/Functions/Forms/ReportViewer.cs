/*
 * Shows and prints a single appointment as a Crystal report. On load it reads the clinic info and
 * logo, turns the Appointment's patient and doctor into display strings, and reloads the patient
 * to get insurance data. It then fills a typed dataset with one clinic row and one appointment row
 * and binds a new report to the viewer. Appointment must be set before the form loads, because
 * Load reads it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entities;
using CommonVariables;
using Translator;
using SupportLibrary.Forms;
using ISevicesLib.Factories;

namespace ExamineManager.Functions.Forms
{
    public partial class ReportViewer : Form
    {
        /// <summary>
        /// Read only in ReportViewer_Load, so setting Appointment after the form has loaded does
        /// not change the report.
        /// </summary>
        private AppointmentEntity _Appointment = null; 

        #region "Properties"
       

        public AppointmentEntity Appointment
        {
            get { return _Appointment; }
            set
            {
                _Appointment = value;
 
            }
        }
        #endregion "end Properties"

        #region "Constructor"
        public ReportViewer()
        {
            InitializeComponent();
        }
        #endregion

        #region "Event method"

        /// <summary>
        /// Load báo cáo 
        /// </summary>

        private void ReportViewer_Load(object sender, EventArgs e)
        {
            #region LogoClinic
            ClinicInfoEntity clinicEntity = EnvironmentVars.getClinicInfo();
            Image image = clinicEntity.Logo;
            // When there is no logo, the stream stays empty and the clinic row gets an empty
            // buffer in place of the image bytes.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            if (image != null)
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            #endregion
            #region private
            // Every patient field falls back to an empty string when there is no patient. Only
            // leading spaces are trimmed from the name.
            string sPatientName = Appointment.Patient != null ? Appointment.Patient.FullName.TrimStart() : "";
            string sBirthDay = Appointment.Patient != null ? Appointment.Patient.Birthday.ToString("dd-MM-yyyy") : "";
            // An unset DateTime formats as 01-01-0001, so a missing birthday prints blank.
            if (sBirthDay.Equals("01-01-0001"))
                sBirthDay = "";
            string sSex = Appointment.Patient != null ? "Nam" : "";
            // Only Sex == 0 prints "Nữ". Every other value, including unexpected ones, prints
            // "Nam", and no patient prints nothing.
            if (Appointment.Patient != null && Appointment.Patient.Sex == 0)
            {
                sSex = "Nữ";
            }
            string sIdentityCard = Appointment.Patient != null ? Appointment.Patient.IdentityCard : "";
            string sPatientAddress = Appointment.Patient != null ? Appointment.Patient.Address : "";
            string sPatientPhone = Appointment.Patient != null ? Appointment.Patient.Phone : "";
            string sPatientMobile = Appointment.Patient != null ? Appointment.Patient.MobiPhone : "";
            string sPatientEmail = Appointment.Patient != null ? Appointment.Patient.Email : "";
            
            string sDoctorName = Appointment.Doctor != null ? Appointment.Doctor.FullName.TrimStart() : "";
            string sDate = Appointment.StartTime.Date.ToString("dd-MM-yyyy");
            // The hour is printed unpadded and the minute as two digits. For example, 9:05 becomes
            // "9 giờ 05".
            string sStartTime = Appointment.StartTime.Hour.ToString() + " giờ " + Appointment.StartTime.Minute.ToString("#00");
            string sEndTime = Appointment.EndTime.Hour.ToString() + " giờ " + Appointment.EndTime.Minute.ToString("#00");
            #endregion
            #region "Set data for dataset"
            Datasets.ClinicInfoDataSet clinicInfoDataSetDS = new Datasets.ClinicInfoDataSet();
            clinicInfoDataSetDS.ClinicInfoTable.AddClinicInfoTableRow(stream.GetBuffer(), clinicEntity.ClinicName.ToUpper(), clinicEntity.Address, clinicEntity.PhoneNumber, clinicEntity.Fax, clinicEntity.Email, clinicEntity.WebSite, clinicEntity.Province);

            // lấy thông tin bệnh nhân
            ISevicesLib.IBusinessServices service = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            // The patient is reloaded from the service to get insurance details. When there is no
            // patient or the lookup returns null, the insurance, day, month and year columns print
            // as empty strings.
            PatientEntity patient = Appointment.Patient != null ? service.SelectPatientById(Appointment.Patient.Id, true) : null;
            // The reloaded insurance branch is copied onto the caller's Appointment.Patient, so
            // the change is still there after this form closes.
            if (patient != null)
                Appointment.Patient.InsuranceBranchEntity = patient.InsuranceBranchEntity;

            // The two branches differ only in the doctor ID column, which is empty when there is
            // no doctor. sDoctorName is already empty in that case.
            if (Appointment.Doctor != null)
            {
                clinicInfoDataSetDS.AppointmentInfoTable.AddAppointmentInfoTableRow(sPatientName, sBirthDay, sSex,
                    Communication.Commons.Defines.FunctionCommon.IntIdToString(Appointment.Id),
                    sIdentityCard, sPatientAddress, sPatientPhone, sPatientMobile, sPatientEmail, sDoctorName, sStartTime,
                    sEndTime, Appointment.Content, sDate, Appointment.Patient != null ? Communication.Commons.Defines.FunctionCommon.IntIdToString(Appointment.Patient.Id) : "",
                    Communication.Commons.Defines.FunctionCommon.IntIdToString(Appointment.Doctor.Id),
                    patient == null ? "" : patient.Number_Insurance,
                    patient == null || patient.InsuranceBranchEntity == null ? "" : patient.InsuranceBranchEntity.Insurance_Branch_Name,
                    patient == null ? "" : patient.Day, patient == null ? "" : patient.Month, patient == null ? "" : patient.Year);
            }
            else
            {
                clinicInfoDataSetDS.AppointmentInfoTable.AddAppointmentInfoTableRow(sPatientName, sBirthDay, sSex,
                    Communication.Commons.Defines.FunctionCommon.IntIdToString(Appointment.Id), 
                    sIdentityCard, sPatientAddress, 
                    sPatientPhone, sPatientMobile, 
                    sPatientEmail, sDoctorName,
                    sStartTime, sEndTime, Appointment.Content, sDate, Appointment.Patient != null ? Communication.Commons.Defines.FunctionCommon.IntIdToString(Appointment.Patient.Id) : "", "",
                    patient == null ? "" : patient.Number_Insurance,
                    patient == null || patient.InsuranceBranchEntity == null ? "" : patient.InsuranceBranchEntity.Insurance_Branch_Name,
                    patient == null ? "" : patient.Day, patient == null ? "" : patient.Month, patient == null ? "" : patient.Year);
            }

            // The data source must be set before the report is handed to the viewer, so the viewer
            // shows the filled dataset. The report is closed with the form, which releases it.
            Reports.AppointmentReport ard = new Reports.AppointmentReport();
            ard.SetDataSource(clinicInfoDataSetDS);
            crystalReportViewer.ReportSource = ard;
            this.FormClosed += delegate { ard.Close(); };
            #endregion
        }



        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Prints the report that ReportViewer_Load bound to the viewer.
            crystalReportViewer.PrintReport();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which closes the report object created on load.
            Close();
        }

        #endregion "end Event method"
    }
}
