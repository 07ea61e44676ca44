/*
 * Drives the timetable form of a real Session through its named controls on the UI thread and
 * checks what the form shows and what the server stores. Message boxes are answered ahead of time
 * with Session.Answer, whose returned list collects the texts shown. The stored appointment count
 * of 5 is the baseline that refused saves and declined deletes must leave unchanged. Private
 * members are reached by name through Session.Call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using ExamineManager.Functions.Forms;
using Xunit;

namespace ExamineManager.Tests
{
    /// <summary>The rules and branches that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Captured once, so every test compares against the same midnight.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Minutes are set to 0 so both times sit on a half-hour step, and domain index 0 is the
        /// morning half, so SetTimes(s, 10, 11) means 10:00 to 11:00.
        /// </summary>
        static void SetTimes(Session s, int startHour, int endHour)
        {
            s.Get<NumericUpDown>("nud_StartHour").Value = startHour;
            s.Get<NumericUpDown>("nud_StartMin").Value = 0;
            s.Get<DomainUpDown>("nud_StartDomain").SelectedIndex = 0;
            s.Get<NumericUpDown>("nud_EndHour").Value = endHour;
            s.Get<NumericUpDown>("nud_EndMin").Value = 0;
            s.Get<DomainUpDown>("nud_EndDomain").SelectedIndex = 0;
        }

        /// <summary>
        /// The widest date range stands in for "every stored appointment", so counts and Id lookups
        /// see rows the form's current filter hides.
        /// </summary>
        static List<AppointmentEntity> All(Session s)
        {
            return s.Server.SelectAppointmentByDate(DateTime.MinValue, DateTime.MaxValue).ToList();
        }

        [Fact]
        public void Save_RefusesNoDateEndNotAfterStartAndNoPatient()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    s.Click("bt_Create");
                    ExControls.ExDateTimePicker date = s.Get<ExControls.ExDateTimePicker>("dtp_Date");

                    // The checks run in this order: missing date, then end not after start, then
                    // missing patient. Each step fixes the earlier fault so the next message can
                    // surface.
                    date.Value = null;
                    List<string> noDate = Session.Answer("OK");
                    s.Click("bt_Save");
                    Assert.Equal(new[] { "Hãy chọn ngày thực hiện cuộc hẹn" }, noDate);

                    date.Value = Today.AddDays(1);
                    // With equal start and end, the "end after start" rule must reject the
                    // appointment, not just an end that is earlier.
                    SetTimes(s, 10, 10);
                    List<string> sameTimes = Session.Answer("OK");
                    s.Click("bt_Save");
                    Assert.Equal(new[] { "Thời gian kết thúc cuộc hẹn phải sau thời gian bắt đầu" }, sameTimes);

                    SetTimes(s, 10, 11);
                    List<string> noPatient = Session.Answer("OK");
                    s.Click("bt_Save");
                    Assert.Equal(new[] { "Không thể tạo cuộc hẹn, cần chọn bệnh nhân cho cuộc hẹn !" }, noPatient);
                    // The Save button still being visible shows that the form stayed in edit mode
                    // after the refusal.
                    Assert.True(s.Get<Button>("bt_Save").Visible);
                    Assert.Equal(5, All(s).Count);
                });
        }

        [Fact]
        public void Save_StoresAPassedAppointmentAsMissedUnlessDone()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Only done appointments are listed, so the list's own marking of missed ones stays out.
                    object before = ((TimetableManagerForm)s.Form).ListAppointment;
                    // Index 2 of the state filter triggers a reload. Waiting for the list
                    // reference to change ensures that the Create below acts on the reloaded list.
                    s.Get<ComboBox>("cbb_StateExamination").SelectedIndex = 2;
                    Session.WaitUntil(() => ((TimetableManagerForm)s.Form).ListAppointment != before);
                    s.Click("bt_Create");
                    s.ChoosePatient("Cường");
                    s.Get<ExControls.ExDateTimePicker>("dtp_Date").Value = Today.AddDays(-1);
                    SetTimes(s, 9, 10);
                    s.Get<ComboBox>("cbb_StateAppointmentContent").SelectedIndex = 0;
                    s.Click("bt_Save");
                    // The new appointment takes the next Id, 6. It is dated yesterday and was
                    // saved with content-state index 0, so it is stored as state 3.
                    Assert.Equal(3, All(s).Single(a => a.Id == 6).State);

                    s.SelectRow(r => r.Contains("Tái khám răng"));
                    s.Click("bt_Modify");
                    s.Get<ExControls.ExDateTimePicker>("dtp_Date").Value = Today.AddDays(-1);
                    s.Click("bt_Save");
                    AppointmentEntity done = All(s).Single(a => a.Id == 2);
                    Assert.Equal(Today.AddDays(-1), done.StartTime.Date);
                    // Id 2 already had state 2, which must survive moving it into the past, unlike
                    // the new appointment above.
                    Assert.Equal(2, done.State);
                });
        }

        [Fact]
        public void Filter_MatchesTheDoctorByLoadedDoctorOrElseByDoctorId()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    ComboBox doctors = s.Get<ComboBox>("cbb_SearchDoctor");
                    object before = ((TimetableManagerForm)s.Form).ListAppointment;
                    doctors.SelectedItem = doctors.Items.OfType<EmployeeEntity>().Single(e => e.Id == 1);
                    // Selecting doctor 1 reloads the list. That reload is awaited before the list
                    // is overwritten, so it cannot replace the hand-made rows below.
                    Session.WaitUntil(() => ((TimetableManagerForm)s.Form).ListAppointment != before);

                    EmployeeEntity first = s.Server.SelectEmployeeByIdWithNoPicture(1), second = s.Server.SelectEmployeeByIdWithNoPicture(2);
                    ((TimetableManagerForm)s.Form).ListAppointment = new List<AppointmentEntity>
                    {
                        new AppointmentEntity { Id = 10, DoctorID = 1, State = 1 },
                        new AppointmentEntity { Id = 11, Doctor = first, State = 1 },
                        new AppointmentEntity { Id = 12, DoctorID = 2, State = 1 },
                        new AppointmentEntity { Id = 13, Doctor = second, DoctorID = 1, State = 1 },
                    };
                    // Filter is called directly on the hand-made list. Rows 10 and 11 match doctor
                    // 1 through DoctorID alone or through a loaded Doctor. Row 13 is dropped
                    // despite DoctorID 1, because its loaded Doctor is employee 2 and takes
                    // precedence over the id.
                    IList<AppointmentEntity> kept = (IList<AppointmentEntity>)Session.Call(s.Form, "Filter");
                    Assert.Equal(new[] { 10, 11 }, kept.Select(a => a.Id));
                });
        }

        [Fact]
        public void TimeControls_ShowTwelveHoursAndRoundTripNoonAndMidnight()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    TimetableManagerForm form = (TimetableManagerForm)s.Form;
                    form.setStartTime(Today.AddHours(14).AddMinutes(45));
                    // At 14:45 the controls show hour 2, domain index 1 (afternoon), and minute
                    // 30, because minutes are rounded down to the half-hour.
                    Assert.Equal(new object[] { 2m, 30m, 1 }, new object[] { s.Get<NumericUpDown>("nud_StartHour").Value,
                        s.Get<NumericUpDown>("nud_StartMin").Value, s.Get<DomainUpDown>("nud_StartDomain").SelectedIndex });
                    s.Get<ExControls.ExDateTimePicker>("dtp_Date").Value = Today;
                    // The date picker is set so that getStartTime has a day to combine with the
                    // controls. The 45 minutes come back as 30.
                    Assert.Equal(Today.AddHours(14).AddMinutes(30), form.getStartTime());
                    foreach (TimeSpan time in new[] { new TimeSpan(12, 10, 0), new TimeSpan(0, 40, 0) })
                    {
                        form.setEndTime(Today.Add(time));
                        // Noon and midnight are the 12-hour edge cases. 12:10 must return as
                        // 12:00, and 0:40 as 0:30, which checks that neither is mapped to the
                        // wrong half of the day.
                        Assert.Equal(Today.AddHours(time.Hours).AddMinutes(time.Minutes < 30 ? 0 : 30), form.getEndTime());
                    }
                });
        }

        /// <summary>
        /// Shows the slip modally and returns the text box's lines joined with newlines. The result
        /// stays null if no dialog opened.
        /// </summary>
        static string Slip(AppointmentEntity appointment)
        {
            string shown = null;
            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.Appointment = appointment;
                // The handler is registered before ShowDialog, which blocks until the dialog is
                // closed. Pressing the close button from inside the handler is what lets
                // ShowDialog return.
                Session.OnNextDialog((dialog, title) =>
                {
                    shown = string.Join("\n", Session.Find<TextBox>(dialog, t => true).Lines);
                    Session.Press(dialog, "Đóng");
                });
                viewer.ShowDialog();
            }
            return shown;
        }

        [Fact]
        public void Slip_LeavesOutAMissingDoctorBirthdayOrPatientAndNamesTheSex()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    AppointmentEntity appointment = new AppointmentEntity
                    {
                        Id = 7, Patient = s.Server.SelectPatientById(3, false), PatientID = 3, Content = "Khám",
                        StartTime = Today.AddHours(9).AddMinutes(5), EndTime = Today.AddHours(10)
                    };
                    string slip = Slip(appointment);
                    // Patient 3 has no birthday and the appointment has no doctor, so those fields
                    // print empty rather than failing. The minutes are zero-padded, so 9:05 shows
                    // as "05".
                    foreach (string line in new[] { "BirthDay: \n", "Sex: Nam\n", "DocTorName: \n", "DoctorId: \n", "StartTime: 9 giờ 05\n" })
                        Assert.Contains(line, slip);
                    appointment.Patient = s.Server.SelectPatientById(2, false);
                    Assert.Contains("Sex: Nữ\n", Slip(appointment));
                    appointment.Patient = null;
                    // With no patient, every patient field prints empty while the appointment's
                    // own content is still shown.
                    foreach (string line in new[] { "PatientName: \n", "Sex: \n", "PatientId: \n", "Content: Khám\n" })
                        Assert.Contains(line, Slip(appointment));
                });
        }

        [Fact]
        public void DeleteAndPrint_WithNothingSelectedWarn_AndADeclinedDeleteKeeps()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    List<string> delete = Session.Answer("OK");
                    s.Click("bt_Delete");
                    Assert.Equal(new[] { "Hãy chọn cuộc hẹn cần xóa!" }, delete);
                    List<string> print = Session.Answer("OK");
                    s.Click("bt_PrintReport");
                    Assert.Equal(new[] { "Hãy lựa chọn cuộc hẹn cần in" }, print);

                    s.SelectRow(r => r.Contains("Siêu âm"));
                    // Answering No to the confirmation must leave all 5 stored appointments in
                    // place.
                    Session.Answer("No");
                    s.Click("bt_Delete");
                    Assert.Equal(5, All(s).Count);
                });
        }

        [Fact]
        public void List_SortsTheDateColumnByDate()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Uses the first of this month and the day before it. As text in dd-MM-yyyy,
                    // "01-" sorts before "30-" or "31-", but as dates the previous month's day
                    // comes first, so the order shows which comparison was used.
                    DateTime firstOfMonth = new DateTime(Today.Year, Today.Month, 1);
                    foreach (DateTime day in new[] { firstOfMonth, firstOfMonth.AddDays(-1) })
                        s.Server.InsertAppointment(new AppointmentEntity
                        {
                            Patient = s.Server.SelectPatientById(3, false), StartTime = day.AddHours(8), EndTime = day.AddHours(9), State = 2
                        });
                    s.Get<TabControl>("tabControl_TimeSheet").SelectedIndex = 1;
                    ListView list = s.Get<ListView>("lv_Schedule");
                    // OnColumnClick is protected, so it is invoked by name. Column 6 holds the
                    // date.
                    Session.Call(list, "OnColumnClick", new ColumnClickEventArgs(6));
                    Assert.Equal(firstOfMonth.AddDays(-1).ToString("dd-MM-yyyy"), list.Items[0].SubItems[6].Text);
                    Assert.Equal(firstOfMonth.ToString("dd-MM-yyyy"), list.Items[1].SubItems[6].Text);
                });
        }
    }
}
