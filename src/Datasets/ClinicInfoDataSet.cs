/*
 * Builds an in-memory DataSet with two tables: one for the clinic header, with a binary logo and
 * seven text columns, and one for the appointment, with twenty-one text columns. Callers fill each
 * table through its Add…Row method and then read the tables from the set. The constructor creates
 * both tables and registers them under fixed names, so other code can look a table up either
 * through the typed properties or by name in Tables.
 */
using System.Data;

namespace ExamineManager.Datasets
{
    /// <summary>
    /// Data of the appointment slip: the clinic's header and the appointment's lines.
    /// </summary>
    public class ClinicInfoDataSet : DataSet
    {
        public ClinicInfoDataSet()
        {
            DataSetName = "ClinicInfoDataSet";
            ClinicInfoTable = new ClinicInfoTableDataTable();
            AppointmentInfoTable = new AppointmentInfoTableDataTable();
            // A DataSet refuses a second table with the same name, so each table type is added
            // exactly once here.
            Tables.Add(ClinicInfoTable);
            Tables.Add(AppointmentInfoTable);
        }

        public ClinicInfoTableDataTable ClinicInfoTable { get; private set; }
        public AppointmentInfoTableDataTable AppointmentInfoTable { get; private set; }

        public class ClinicInfoTableDataTable : DataTable
        {
            public ClinicInfoTableDataTable() : base("ClinicInfoTable")
            {
                Columns.Add("Logo", typeof(byte[]));
                // Logo is the only column that is not a string. The column order set here is the
                // order that AddClinicInfoTableRow must pass its values in.
                foreach (string name in new string[] { "ClinicName", "Address", "PhoneNumber", "Fax", "Email", "WebSite", "Province" })
                    Columns.Add(name, typeof(string));
            }

            public DataRow AddClinicInfoTableRow(byte[] Logo, string ClinicName, string Address, string PhoneNumber,
                string Fax, string Email, string WebSite, string Province)
            {
                // Rows.Add fills columns by position, so the parameter order must match the column
                // order above. For example, the eighth value goes into Province. Passing more
                // values than there are columns throws.
                return Rows.Add(Logo, ClinicName, Address, PhoneNumber, Fax, Email, WebSite, Province);
            }
        }

        public class AppointmentInfoTableDataTable : DataTable
        {
            public AppointmentInfoTableDataTable() : base("AppointmentInfoTable")
            {
                // Every column is a string, including the dates, the times and the separate Day,
                // Month and Year parts. Callers must format these values before adding a row.
                foreach (string name in new string[] { "PatientName", "BirthDay", "Sex", "AppointmentId", "IdentityCard",
                    "PatientAddress", "PatientPhone", "PatientMobile", "PatientEmail", "DocTorName", "StartTime", "EndTime",
                    "Content", "Date", "PatientId", "DoctorId", "NumberInsurance", "InsuranceBranchName", "Day", "Month", "Year" })
                    Columns.Add(name, typeof(string));
            }

            public DataRow AddAppointmentInfoTableRow(string PatientName, string BirthDay, string Sex, string AppointmentId,
                string IdentityCard, string PatientAddress, string PatientPhone, string PatientMobile, string PatientEmail,
                string DocTorName, string StartTime, string EndTime, string Content, string Date, string PatientId,
                string DoctorId, string NumberInsurance, string InsuranceBranchName, string Day, string Month, string Year)
            {
                // The values go into the columns by position, so adding, removing or moving a name
                // in the list above needs the same change to these parameters.
                return Rows.Add(PatientName, BirthDay, Sex, AppointmentId, IdentityCard, PatientAddress, PatientPhone,
                    PatientMobile, PatientEmail, DocTorName, StartTime, EndTime, Content, Date, PatientId, DoctorId,
                    NumberInsurance, InsuranceBranchName, Day, Month, Year);
            }
        }
    }
}
