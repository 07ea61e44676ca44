/*
 * Declares function MD_07_01 for its module, with a fixed description and name. start opens
 * TimetableManagerForm through the module. FormPlaceHolder looks up this same ID to tie the
 * function to its bt_ScheduleManager button.
 */
using System.Windows.Forms;
using SupportLibrary.Forms;
using Communication;
using CommonVariables;
using BaseImplementModule.Commons.Functions;
using ExamineManager.Functions.Forms;


namespace ExamineManager.Functions
{
    public class TimetableManager : AbsFunction
    {
        public override string Description
        {
            get
            {
                return "Lịch khám tổng thể";
            }
        }

        public override string FunctionID
        {
            get
            {
                return "MD_07_01";
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Lịch khám";
            }
        }

        public override void start()
        {
            Module.Show(typeof(TimetableManagerForm));
        }

        protected override void Init()
        {
            base.Init();
        }

    }
}
