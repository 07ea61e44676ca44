using System;
using System.Collections.Generic;
using Entities;
using ExamineManager.Commons;
using ExamineManager.Commons.Data;

namespace ExamineManager.Functions.Forms
{
    /// <summary>
    /// Personal schedule: the schedule form filtered on the signed-in user's own appointments.
    /// </summary>
    public partial class OwnTimeTable : TimetableManagerForm
    {
        #region "Constructor"
        public OwnTimeTable()
        {
            InitializeComponent();
            this.FunctionID = Constants.MYTIMETABLE_MANAGER_ID;
        }
        #endregion

        #region "Override methods"
        /// <summary>
        /// The doctor filter is the signed-in user, so the doctor search is hidden.
        /// </summary>
        public override void InitCbbEmployeeSearch()
        {
            this.cbb_SearchDoctor.Items.Clear();
            this.cbb_SearchDoctor.Visible = false;
            this.label9.Visible = false;
        }

        public override EmployeeEntity getSearchDoctorSelected()
        {
            return Module.Mainframe.getUser().Employee;
        }

        public override IList<AppointmentEntity> LoadAppointmentData(DateTime from, DateTime to)
        {
            return new AppointmentDataManager().SelectAppointment(from, to);
        }
        #endregion
    }
}
