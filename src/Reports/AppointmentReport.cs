using CrystalDecisions.CrystalReports.Engine;

namespace ExamineManager.Reports
{
    /// <summary>
    /// The appointment slip, filled from a ClinicInfoDataSet.
    /// </summary>
    public class AppointmentReport : ReportDocument
    {
    }
}
