/*
 * Shared constants: function and module identifiers, a doctor type number, and Vietnamese user
 * prompts for choosing and confirming an appointment to delete.
 */
namespace ExamineManager.Commons
{
    public class Constants
    {
        public const string PATIENT_MANAGER_FUNCTION_ID = "MD_02_01";
        public const string MODULE_ID = "MD_07";
        public const string TIMETABLE_MANAGER_ID = "MD_07_01";
        /// <summary>
        /// Matches the literal that MyTimetableManager.FunctionID returns, so keep both in step.
        /// </summary>
        public const string MYTIMETABLE_MANAGER_ID = "MD_07_02";
        public const int DoctorTypeID = 2;

        public const string CHOISE_APPOINTMENT = "Hãy chọn cuộc hẹn cần xóa!";
        public const string CONFIRM_DELETE = "Bạn muốn xóa cuộc hẹn này?";
        public const string QUESTION_CAPTION_CONFIRM = "Thông báo";
    }
}
