/*
 * Registers the personal timetable function: it reports its ID, name and description, and when
 * started asks its module to show the OwnTimeTable form.
 */
using BaseImplementModule.Commons.Functions;
using ExamineManager.Functions.Forms;

namespace ExamineManager.Functions
{
    public class MyTimetableManager : AbsFunction
    {
        public override string Description
        {
            get { return "Lịch làm việc cá nhân"; }
        }

        public override string FunctionID
        {
            // Same value as Constants.MYTIMETABLE_MANAGER_ID, written here as a literal.
            get { return "MD_07_02"; }
        }

        public override string FunctionName
        {
            get { return "Lịch cá nhân"; }
        }

        /// <summary>
        /// Start function
        /// </summary>
        public override void start()
        {
            this.Module.Show(typeof (OwnTimeTable));
        }
    }
}
