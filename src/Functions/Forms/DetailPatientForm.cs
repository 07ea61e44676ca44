/*
 * Shows one patient's record in read-only text boxes. The constructor only stores the patient, the
 * Load handler copies each field into its box, and the button or Esc closes the form. If the
 * patient is null, the form opens with every box empty.
 */
using System;
using System.Windows.Forms;
using Entities;
using Communication.Commons.Defines;

namespace ExamineManager.Functions.Forms
{
    /// <summary>A read-only view of a patient's details.</summary>
    public partial class DetailPatientForm : Form
    {
        private PatientEntity _Patient = null;

        #region "Constructor"
        public DetailPatientForm(PatientEntity patient)
        {
            InitializeComponent();
            _Patient = patient;
        }
        #endregion

        #region "Event method"
        private void DetailPatientForm_Load(object sender, EventArgs e)
        {
            // Focus goes to the button rather than the first read-only box, so pressing a key acts
            // on Close.
            ActiveControl = bt_Close;
            if (_Patient == null)
                return;
            txt_Id.Text = FunctionCommon.IntIdToString(_Patient.Id);
            txt_FullName.Text = _Patient.FullName;
            // DateTime.MinValue means no birthday was recorded.
            txt_Birthday.Text = _Patient.Birthday == DateTime.MinValue ? "" : _Patient.Birthday.ToString("dd-MM-yyyy");
            // Only Sex == 0 is "Nữ", as on the appointment slip.
            txt_Sex.Text = _Patient.Sex == 0 ? "Nữ" : "Nam";
            txt_IdentityCard.Text = _Patient.IdentityCard;
            txt_Address.Text = _Patient.Address;
            txt_Phone.Text = _Patient.Phone;
            txt_MobiPhone.Text = _Patient.MobiPhone;
            txt_Email.Text = _Patient.Email;
            txt_NumberInsurance.Text = _Patient.Number_Insurance;
            // If the patient has no insurance branch entity, the null-conditional leaves this box
            // empty instead of throwing.
            txt_InsuranceBranch.Text = _Patient.InsuranceBranchEntity?.Insurance_Branch_Name;
            // The card's expiry is stored as separate day, month and year strings.
            bool noExpiry = string.IsNullOrEmpty(_Patient.Day) && string.IsNullOrEmpty(_Patient.Month) && string.IsNullOrEmpty(_Patient.Year);
            // Null parts are joined as empty text. Day "1", Month "2" and Year "3" show "1-2-3",
            // while a Year of "3" alone shows "--3".
            txt_InsuranceExpiry.Text = noExpiry ? "" : string.Join("-", _Patient.Day, _Patient.Month, _Patient.Year);
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion "end Event method"
    }
}
