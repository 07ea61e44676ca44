/*
 * Exercises the appointment module end to end through the test host, against the data file, whose
 * appointment days count from the day the server loads. Each test opens a Session with a user id,
 * and sometimes a patient id, then runs its steps on the UI thread. The steps work through the
 * form's private controls and handlers and check both the form's list and what the server stores.
 * Every dialog is answered by an arrangement made before the click that opens it. The data starts
 * with five appointments whose highest id is 5, so the first insert gets id 6.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calendar;
using Entities;
using ExamineManager.Commons.Data;
using ExamineManager.Functions.Forms;
using ISevicesLib;
using Xunit;

namespace ExamineManager.Tests
{
    /// <summary>One test a job of the module, driven through the host as a user would.</summary>
    public class JobTests
    {
        /// <summary>
        /// This is the same midnight that the server adds each appointment's day offset to, so
        /// Today.AddDays(1) is the data file's day 1.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        static ExControls.ExDateTimePicker Picker(Session s, string name)
        {
            return s.Get<ExControls.ExDateTimePicker>(name);
        }

        /// <summary>Waits for the reload that a filter change starts.</summary>
        static void Reload(Session s, Action change)
        {
            // The wait ends only when ListAppointment holds a different object than it held before
            // the change, so it relies on the reload assigning a new list.
            object before = s.Form.GetType().GetProperty("ListAppointment").GetValue(s.Form);
            change();
            Session.WaitUntil(() => s.Form.GetType().GetProperty("ListAppointment").GetValue(s.Form) != before);
        }

        AppointmentEntity Stored(Session s, int id)
        {
            // Querying the widest possible range sees every stored appointment. The result is a
            // copy, or null once the id has been deleted.
            return s.Server.SelectAppointmentByDate(DateTime.MinValue, DateTime.MaxValue).SingleOrDefault(a => a.Id == id);
        }

        [Fact]
        public void Start_ShowsTheScheduleOfTheShownDays()
        {
            // User 2 signs in, and the caption checked below shows that user's group as
            // receptionist.
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    Assert.IsType<TimetableManagerForm>(s.Form);
                    Assert.Equal("MD_07_01", s.Form.FunctionID);
                    Assert.Equal("Tài khoản: Ngô Thị Lan(Lễ tân)", s.Window.Text);
                    List<string> rows = s.Rows();
                    // Splitting a row on '|' and taking index 4 gives the content column. Sorting
                    // makes the check independent of row order.
                    Assert.Equal(new[] { "Khám tổng quát", "Siêu âm", "Tái khám răng", "Xét nghiệm máu" },
                        rows.Select(r => r.Split('|')[4].Trim()).OrderBy(c => c));
                });
        }

        [Fact]
        public void HeaderButtons_SwitchFunctionAndHighlightTheActiveOne()
        {
            // With no arguments, the host signs in the first user in the data file.
            using (Session s = new Session())
                Session.OnUi(delegate
                {
                    FormPlaceHolder holder = s.Window.Controls.OfType<FormPlaceHolder>().Single();
                    Control schedule = (Control)Session.Field(holder, "bt_ScheduleManager");
                    Control mine = (Control)Session.Field(holder, "bt_MySchedule");
                    object first = s.Form;
                    // The header controls are reached as plain Controls, and their protected
                    // OnClick is called by reflection. The _active flag marks the highlighted one.
                    Session.Call(mine, "OnClick", EventArgs.Empty);
                    Assert.IsType<OwnTimeTable>(s.Form);
                    Assert.True((bool)Session.Field(mine, "_active"));
                    Assert.False((bool)Session.Field(schedule, "_active"));
                    Session.Call(schedule, "OnClick", EventArgs.Empty);
                    // Switching back gives the same form instance, so the place holder keeps each
                    // activated function's form.
                    Assert.Same(first, s.Form);
                    Assert.True((bool)Session.Field(schedule, "_active"));
                    Assert.False((bool)Session.Field(mine, "_active"));
                    // The test expects that reading FormContainer enables the header buttons
                    // again.
                    mine.Enabled = false;
                    Control.ControlCollection container = holder.FormContainer;
                    Assert.True(mine.Enabled);
                });
        }

        [Fact]
        public void PersonalSchedule_ShowsOnlyTheSignedInDoctorsAppointments()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // The receptionist sees every doctor in the schedule, and none of them in her own.
                    Assert.Equal(4, s.Rows().Count);
                    // MD_07_02 is the personal schedule. Its doctor filter is hidden, and it lists
                    // only the signed-in user's own appointments.
                    s.Window.Module.activeWithFunction("MD_07_02");
                    Session.WaitUntil(() => !Session.Loading(s.Form));
                    Assert.Equal("MD_07_02", s.Form.FunctionID);
                    Assert.False(s.Get<Control>("cbb_SearchDoctor").Visible);
                    Assert.Empty(s.Rows());
                });
            // User 1 is the doctor named below, with two appointments in the data.
            using (Session s = new Session("1"))
                Session.OnUi(delegate
                {
                    s.Window.Module.activeWithFunction("MD_07_02");
                    Session.WaitUntil(() => !Session.Loading(s.Form));
                    Assert.Equal(2, s.Rows().Count);
                    Assert.All(s.Rows(), r => Assert.Contains("Trần Minh Đức", r));
                });
        }

        /// <summary>Clicks down the first day's column until the block of the given appointment is selected.</summary>
        static void ClickBlock(DayView view, int id)
        {
            // The loop presses and releases at x = 80, moving down 4 pixels at a time, until the
            // selected block's tag is the wanted appointment. It fails once it has passed the
            // view's height.
            for (int y = 0; y < view.Height; y += 4)
            {
                Session.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 80, y, 0));
                Session.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 80, y, 0));
                AppointmentEntity entity = view.SelectedAppointment == null ? null : view.SelectedAppointment.Tag as AppointmentEntity;
                if (entity != null && entity.Id == id)
                    return;
            }
            Assert.True(false, "no block of appointment " + id);
        }

        [Fact]
        public void DayView_ShowsTheChosenDaysColouredByStateAndSelectsBlocks()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    DayView view = s.Get<DayView>("dayView_Schedule");
                    // Choosing 1 in the day-count combo reloads the form and makes the view show a
                    // single day.
                    Reload(s, () => s.Get<ComboBox>("cbb_NumDisplay").SelectedItem = 1);
                    Assert.Equal(1, view.DaysToShow);
                    // The handler is called directly with today's whole day, from midnight to one
                    // tick before the next midnight, so blocks are checked without painting.
                    // Appointments 1 and 2 fall on today.
                    ResolveAppointmentsEventArgs shown = new ResolveAppointmentsEventArgs(Today, Today.AddDays(1).AddTicks(-1));
                    Session.Call(s.Form, "dayView_Schedule_ResolveAppointments", view, shown);
                    Assert.Equal(new[] { 1, 2 }, shown.Appointments.Select(a => ((AppointmentEntity)a.Tag).Id).OrderBy(i => i));
                    Appointment done = shown.Appointments.Single(a => ((AppointmentEntity)a.Tag).Id == 2);
                    // Appointment 2 gets the perform colour, which is also the background of the
                    // lb_Perform legend label.
                    Assert.Equal(CommonDBConstants.SystemConstants.PERFORM_COLOR, done.Color);
                    Assert.Equal(s.Get<Label>("lb_Perform").BackColor, done.Color);

                    ClickBlock(view, 2);
                    // Selecting block 2 fills its content and puts its patient's name on the
                    // view-patient button.
                    Assert.Equal("Tái khám răng", s.Get<TextBox>("txt_Info").Text);
                    Assert.Equal("Trần Thị Bình", s.Get<Button>("bntViewPatient").Text);

                    TrackBar zoom = s.Get<TrackBar>("trackBar_Zoom");
                    // Setting the slider to its maximum and calling the scroll handler makes the
                    // view's half-hour height equal that value.
                    zoom.Value = zoom.Maximum;
                    Session.Call(s.Form, "trackBar_Zoom_Scroll", zoom, EventArgs.Empty);
                    Assert.Equal(zoom.Maximum, view.HalfHourHeight);
                });
        }

        [Fact]
        public void ListTab_FiltersByStateAndByDatesOnlyAfterSearch()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Index 2 of the state combo leaves only appointment 2, the one shown in the
                    // perform colour above.
                    Reload(s, () => s.Get<ComboBox>("cbb_StateExamination").SelectedIndex = 2);
                    Assert.Equal(new[] { "Tái khám răng" }, s.Rows().Select(r => r.Split('|')[4].Trim()));
                    Reload(s, () => s.Get<ComboBox>("cbb_StateExamination").SelectedIndex = 0);
                    // Changing the list tab's dates alone does not reload: the four rows stay
                    // until bt_SearchList is pressed. After the search, only days 1 and 2 remain.
                    Picker(s, "dtp_fromDate").Value = Today.AddDays(1);
                    Picker(s, "dtp_toDate").Value = Today.AddDays(2);
                    Assert.Equal(4, s.Rows().Count);
                    s.Get<TabControl>("tabControl_TimeSheet").SelectedIndex = 1;
                    Reload(s, () => s.Click("bt_SearchList"));
                    Assert.Equal(new[] { "Siêu âm", "Xét nghiệm máu" }, s.Rows().Select(r => r.Split('|')[4].Trim()).OrderBy(c => c));
                });
        }

        [Fact]
        public void Create_StoresTheAppointmentAndShowsIt()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Create opens editing, and the patient is picked through the search dialog by
                    // filtering on "Cường".
                    s.Click("bt_Create");
                    s.ChoosePatient("Cường");
                    s.Get<ComboBox>("cbb_Employee").Text = "Phạm Quốc Huy";
                    Picker(s, "dtp_Date").Value = Today.AddDays(1);
                    // The domain index 1 makes the hours afternoon ones. The hour 2 is stored as
                    // 14:00 (2 + 12) and 3 as 15:00, as the asserts below show.
                    s.Get<NumericUpDown>("nud_StartHour").Value = 2;
                    s.Get<NumericUpDown>("nud_StartMin").Value = 0;
                    s.Get<DomainUpDown>("nud_StartDomain").SelectedIndex = 1;
                    s.Get<NumericUpDown>("nud_EndHour").Value = 3;
                    s.Get<NumericUpDown>("nud_EndMin").Value = 0;
                    s.Get<DomainUpDown>("nud_EndDomain").SelectedIndex = 1;
                    // Index 0 of the content-state combo is stored as state 1.
                    s.Get<ComboBox>("cbb_StateAppointmentContent").SelectedIndex = 0;
                    s.Get<TextBox>("txt_Info").Text = "Khám mắt";
                    s.Click("bt_Save");

                    // The insert gets id 6, one past the data's highest id, and both ids resolve
                    // to 3 from the chosen patient and doctor.
                    AppointmentEntity stored = Stored(s, 6);
                    Assert.Equal(3, stored.PatientID);
                    Assert.Equal(3, stored.DoctorID);
                    Assert.Equal(Today.AddDays(1).AddHours(14), stored.StartTime);
                    Assert.Equal(Today.AddDays(1).AddHours(15), stored.EndTime);
                    Assert.Equal(1, stored.State);
                    Assert.Equal("Khám mắt", stored.Content);
                    Assert.Contains(s.Rows(), r => r.Contains("Cường") && r.Contains("Khám mắt") && r.Contains("Phạm Quốc Huy"));
                    // Saving leaves editing, so Save is hidden again.
                    Assert.False(s.Get<Button>("bt_Save").Visible);
                });
        }

        [Fact]
        public void Modify_StoresTheChangeAndShowsIt()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Modify edits the selected row in place, so the stored appointment keeps id
                    // 2.
                    s.SelectRow(r => r.Contains("Tái khám răng"));
                    s.Click("bt_Modify");
                    s.Get<TextBox>("txt_Info").Text = "Tái khám răng lần 2";
                    s.Click("bt_Save");
                    Assert.Equal("Tái khám răng lần 2", Stored(s, 2).Content);
                    Assert.Contains(s.Rows(), r => r.Contains("Tái khám răng lần 2"));
                });
        }

        [Fact]
        public void Delete_AfterConfirmationRemovesTheAppointment()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    s.SelectRow(r => r.Contains("Xét nghiệm máu"));
                    // The answer is registered before the click, which blocks until the
                    // confirmation closes.
                    List<string> asked = Session.Answer("Yes");
                    s.Click("bt_Delete");
                    Assert.Equal(new[] { "Bạn muốn xóa cuộc hẹn này?" }, asked);
                    Assert.Null(Stored(s, 4));
                    Assert.DoesNotContain(s.Rows(), r => r.Contains("Xét nghiệm máu"));
                });
        }

        [Fact]
        public void Cancel_LeavesEditingWithoutSaving()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    s.Click("bt_Create");
                    Assert.True(s.Form.Function.IsEditing);
                    s.Get<TextBox>("txt_Info").Text = "Không lưu";
                    s.Click("bt_Cancel");
                    Assert.False(s.Form.Function.IsEditing);
                    Assert.False(s.Get<Button>("bt_Save").Visible);
                    Assert.True(s.Get<Button>("bt_Create").Visible);
                    // The count is still the data file's five appointments, since nothing was
                    // saved.
                    Assert.Equal(5, s.Server.SelectAppointmentByDate(DateTime.MinValue, DateTime.MaxValue).Count);
                });
        }

        [Fact]
        public void Print_ShowsTheSlipAndPrintsIt()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    s.SelectRow(r => r.Contains("Khám tổng quát"));
                    // The slip dialog shows its lines in a text box. Pressing "In" writes the slip
                    // to Console.Out, which is captured here and restored before the dialog
                    // closes.
                    string shown = null;
                    StringWriter printed = new StringWriter();
                    TextWriter stdout = Console.Out;
                    Session.OnNextDialog((dialog, title) =>
                    {
                        Assert.Equal("In cuộc hẹn", title);
                        shown = string.Join("\n", Session.Find<TextBox>(dialog, t => true).Lines);
                        Console.SetOut(printed);
                        Session.Press(dialog, "In");
                        Console.SetOut(stdout);
                        Session.Press(dialog, "Đóng");
                    });
                    s.Click("bt_PrintReport");
                    // The birthday is written as dd-MM-yyyy, the pattern set in the program's
                    // culture, and times are written in the "9 giờ 00" form.
                    foreach (string line in new[] { "ClinicName: PHÒNG KHÁM ĐA KHOA AN BÌNH", "PatientName: Nguyễn Văn An",
                        "Sex: Nam", "BirthDay: 12-05-1980", "DocTorName: Trần Minh Đức", "StartTime: 9 giờ 00", "EndTime: 9 giờ 30",
                        "Content: Khám tổng quát", "InsuranceBranchName: BHXH Quận 5", "NumberInsurance: DN4790123456789" })
                        Assert.Contains(line, shown);
                    Assert.Contains("PatientName: Nguyễn Văn An", printed.ToString());
                });
        }

        [Fact]
        public void ViewPatient_ShowsTheChosenPatientOrSaysNoneIsChosen()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    s.SelectRow(r => r.Contains("Tái khám răng"));
                    Dictionary<string, string> fields = null;
                    Session.OnNextDialog((dialog, title) =>
                    {
                        // Three fields of the patient dialog are read before it closes, and the
                        // name box is checked to be read-only.
                        fields = new[] { "txt_FullName", "txt_Sex", "txt_MobiPhone" }
                            .ToDictionary(n => n, n => Session.Find<TextBox>(dialog, t => t.Name == n).Text);
                        Assert.True(Session.Find<TextBox>(dialog, t => t.Name == "txt_FullName").ReadOnly);
                        Session.Press(dialog, "Đóng");
                    });
                    s.Click("bntViewPatient");
                    Assert.Equal("Trần Thị Bình", fields["txt_FullName"]);
                    Assert.Equal("Nữ", fields["txt_Sex"]);
                    Assert.Equal("0912 333 444", fields["txt_MobiPhone"]);

                    // An empty slot of the day view clears the patient, and the button says so.
                    s.Get<TabControl>("tabControl_TimeSheet").SelectedIndex = 0;
                    DayView view = s.Get<DayView>("dayView_Schedule");
                    // A press near the view's bottom right hits no block and clears the chosen
                    // patient, so the button shows a message instead of the dialog.
                    Session.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, view.Width - 30, view.Height - 5, 0));
                    List<string> said = Session.Answer("OK");
                    s.Click("bntViewPatient");
                    Assert.Equal(new[] { "Bạn phải chọn bệnh nhân cần xem" }, said);
                });
        }

        [Fact]
        public void Load_StoresPassedNotDoneAppointmentsAsMissed()
        {
            using (Session s = new Session("2"))
                Session.OnUi(delegate
                {
                    // Appointment 3 starts in state 1. Moving "from" back to yesterday makes the
                    // load treat it as passed and not done, and it is stored as state 3. Its
                    // doctor is kept because the first-load update stores only the state and who
                    // set it.
                    Assert.Equal(1, Stored(s, 3).State);
                    Reload(s, () => Picker(s, "dtp_From").Value = Today.AddDays(-1));
                    Assert.Equal(3, Stored(s, 3).State);
                    Assert.Equal(1, Stored(s, 3).DoctorID);
                });
        }

        [Fact]
        public void ChangesOfAnyClient_ReachEveryOpenScheduleForm()
        {
            using (Session s = new Session("1"))
                Session.OnUi(delegate
                {
                    // The schedule form stays open after the switch, so both forms listen to the
                    // monitor.
                    var schedule = s.Form;
                    s.Window.Module.activeWithFunction("MD_07_02");
                    Session.WaitUntil(() => !Session.Loading(s.Form));
                    var own = s.Form;
                    Func<object, List<string>> rows = f => ((ListView)Session.Field(f, "lv_Schedule")).Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[4].Text).ToList();

                    // The appointment is inserted directly on the server, as another client would
                    // do it. The server raises the monitor's event synchronously on this thread,
                    // so both lists already show it without any wait.
                    AppointmentEntity added = new AppointmentEntity
                    {
                        Patient = s.Server.SelectPatientById(3, false), Doctor = s.Server.SelectEmployeeByIdWithNoPicture(1),
                        StartTime = Today.AddDays(1).AddHours(16), EndTime = Today.AddDays(1).AddHours(17), State = 1, Content = "Tư vấn"
                    };
                    s.Server.InsertAppointment(added);
                    Assert.Contains("Tư vấn", rows(schedule));
                    Assert.Contains("Tư vấn", rows(own));

                    // Stored returns a copy, so changing it alters nothing until UpdateAppointment
                    // is called.
                    AppointmentEntity changed = Stored(s, 6);
                    changed.Content = "Tư vấn dinh dưỡng";
                    s.Server.UpdateAppointment(changed);
                    Assert.Contains("Tư vấn dinh dưỡng", rows(schedule));
                    Assert.Contains("Tư vấn dinh dưỡng", rows(own));

                    s.Server.DeleteAppointment(changed);
                    Assert.DoesNotContain("Tư vấn dinh dưỡng", rows(schedule));
                    Assert.DoesNotContain("Tư vấn dinh dưỡng", rows(own));
                });
        }

        [Fact]
        public void CurrentPatientOfTheMainProgram_OpensCreateMode()
        {
            // Patient 3, passed as the main program's current patient, opens the form in create
            // mode with that patient chosen. After saving, the main program's patient is cleared.
            using (Session s = new Session("2", "3"))
                Session.OnUi(delegate
                {
                    Assert.True(s.Get<Button>("bt_Save").Visible);
                    Assert.Equal(3, ((PatientEntity)s.Get<ComboBox>("cbb_Patient").SelectedItem).Id);
                    Assert.Equal("Lý Văn Cường", s.Get<Button>("bntViewPatient").Text);
                    Picker(s, "dtp_Date").Value = Today.AddDays(3);
                    s.Get<NumericUpDown>("nud_StartHour").Value = 9;
                    s.Get<NumericUpDown>("nud_EndHour").Value = 10;
                    s.Click("bt_Save");
                    Assert.Equal(3, Stored(s, 6).PatientID);
                    Assert.Null(s.Window.getPatient());
                });
        }

        /// <summary>A server that fails every call.</summary>
        class FailingServer : IBusinessServices
        {
            public IList<AppointmentEntity> SelectAppointmentByDate(DateTime from, DateTime to) { throw new AppcationExceptions.CommonException("mất kết nối"); }
            public void InsertAppointment(AppointmentEntity entity) { throw new NotSupportedException(); }
            public void UpdateAppointment(AppointmentEntity entity) { throw new NotSupportedException(); }
            public void UpdateAppointmentForFistLoad(AppointmentEntity entity) { throw new NotSupportedException(); }
            public void DeleteAppointment(AppointmentEntity entity) { throw new NotSupportedException(); }
            public PatientEntity SelectPatientById(int id, bool withInsurance) { throw new NotSupportedException(); }
            public PatientEntity SelectPatientByIdWithNoPicture(int id) { throw new NotSupportedException(); }
            public IList<PatientEntity> SelectAllPatientNoPicture() { throw new NotSupportedException(); }
            public EmployeeEntity SelectEmployeeByIdWithNoPicture(int id) { throw new NotSupportedException(); }
            public IList<EmployeeEntity> SelectEmployeeByGroupState(int groupState) { throw new NotSupportedException(); }
            public IList<EmployeeEntity> SelectEmployeeByGroupStateWithNoPicture(int groupState) { throw new NotSupportedException(); }
        }

        [Fact]
        public void SelectAppointment_GivesTheRangeOrAMessageAndAnEmptyList()
        {
            using (Session s = new Session())
                Session.OnUi(delegate
                {
                    // Today to today gives ids 1 and 2. With the failing server installed, the
                    // same call shows the translated text "Lỗi dữ liệu: " followed by the
                    // exception's message, then returns an empty list.
                    Assert.Equal(new[] { 1, 2 }, new AppointmentDataManager().SelectAppointment(Today, Today).Select(a => a.Id).OrderBy(i => i));
                    Session.UseServer(new FailingServer());
                    List<string> said = Session.Answer("OK");
                    Assert.Empty(new AppointmentDataManager().SelectAppointment(Today, Today));
                    Assert.Equal(new[] { "Lỗi dữ liệu: mất kết nối" }, said);
                });
        }
    }
}
