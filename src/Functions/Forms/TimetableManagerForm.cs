/*
 * Manages doctor appointments in two views of the same data, a calendar day view and a sortable
 * list, plus a side panel for creating, editing, deleting and printing one appointment.
 * Appointments for the calendar's date range are fetched through the business service into
 * listAppointment. Filter narrows them by doctor, state and an optional date range, and
 * ShowListAppointment rebuilds both m_Appointments (the calendar items) and the list rows from the
 * result. Save and delete only call the service; the Monitor's insert, update and delete events
 * then update the cache and both views. The field actionState (NoAct, Insert, Update) decides how
 * a calendar selection is used and what Save does, and isLoading keeps filter changes from
 * reloading before the first fetch has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SupportLibrary;
using SupportLibrary.Forms;
using ISevicesLib.Factories;
using Entities;
using Entities.Commons;
using ExamineManager.Functions.Forms.DialogSearchs;
using CrystalDecisions.Windows.Forms;
using Communication;
using Monitors;
using BaseImplementModule.Commons.Forms;
using Communication.Commons.Defines;
using CrystalDecisions.CrystalReports.Engine;
using PanelControl.Controls.Windows;
using Calendar;
using ExamineManager.Properties;
using Worker;
using ExamineManager.Commons;
using Translator;
using AppcationExceptions;
using ListViewSorter;
using CommonVariables;
namespace ExamineManager.Functions.Forms
{
    public partial class TimetableManagerForm : BaseForm
    {

        /// <summary>
        /// Holds the entity that Modify put into edit mode. Save writes the panel values onto this
        /// same object before sending it to the service.
        /// </summary>
        public AppointmentEntity AppointmentToModify
        {
            get { return appointmentToModify; }
            set { appointmentToModify = value;}
        }
        /// <summary>
        /// The unfiltered cache of appointments for the current date range. Filter reads it, and
        /// the monitor handlers add, replace or remove entries by Id.
        /// </summary>
        public IList<AppointmentEntity> ListAppointment
        {
            get { return listAppointment; }
            set { listAppointment = value; }
        }
        /// <summary>
        /// The last doctor and patient picked in the combos. They are restored when a search dialog
        /// opened from a combo closes without a choice.
        /// </summary>
        EmployeeEntity employeeSearchPrev = null;
        PatientEntity patientPrev = null;
        IList<AppointmentEntity> listAppointment = null;
        AppointmentEntity appointmentToModify = null;
        Appointment modifyAppointmentSelected = null;
        /// <summary>
        /// Drives SelectionChanged and Save. In NoAct the selected appointment is shown; in Insert
        /// and Update the calendar selection is copied into the time controls. Create sets Insert
        /// and Modify sets Update, while Save, Cancel and tab switches return it to NoAct.
        /// </summary>
        ActionStates actionState = ActionStates.NoAct;
        /// <summary>
        /// Default length in minutes of a new appointment: the end is set 30 minutes after the
        /// start.
        /// </summary>
        int stepTime = 30;
        /// <summary>
        /// True until EndPrepareData finishes the first fetch. While it is set, selectData returns
        /// at once, so combo and date events raised while the form fills its controls do not start
        /// a reload.
        /// </summary>
        bool isLoading = true;
        /// <summary>
        /// Lets the Paint handler do its panel resize on the first paint only.
        /// </summary>
        bool bFirstLoad = true;
        /// <summary>
        /// Tab positions of the calendar page and the list page in tabControl_TimeSheet.
        /// getCurrentSelected and the tab handlers switch on these values.
        /// </summary>
        public const int DAYVIEW_TAB_INDEX = 0;
        public const int LISTVIEW_TAB_INDEX = 1;
        /// <summary>
        /// Minute threshold for rounding. setStartTime and setEndTime turn minutes 0 to 29 into 0
        /// and minutes 30 to 59 into 30.
        /// </summary>
        const int IncMinute = 30;
        const int Column_Count = 7;
        /// <summary>
        /// Column positions in lv_Schedule, in the order the designer adds the headers: patient id,
        /// name, phone, doctor, content, time, date. Rows are built and rewritten by these indexes,
        /// so reordering the headers means changing these constants too.
        /// </summary>
        const int PatientId_Col_Index = 0;
        const int PatientName_Col_Index = 1;
        const int PatientTel_Col_Index = 2;
        const int DoctorName_Col_Index = 3;
        const int Content_Col_Index = 4;
        const int Time_Col_Index = 5;
        const int Date_Col_Index = 6;
        /// <summary>
        /// The calendar items the day view draws. ResolveAppointments picks from this list, and
        /// ShowListAppointment clears and refills it. It is created in Init, which every
        /// constructor runs.
        /// </summary>
        List<Appointment> m_Appointments;

        /// <summary>
        /// Set by the list page's search button and not cleared in the shown code. Once set, Filter
        /// also keeps only appointments whose start date lies between the two list-page dates.
        /// </summary>
        bool isPressSearchList = false;
        /// <summary>
        /// Upper bound and step of both minute spinners, so each one holds only 0 or 30.
        /// </summary>
        const int MaxMinuteTimeValue = 30;
        #region Constructors
        /// <summary>
        /// InitializeComponent must run before Init, because Init writes to cbb_NumDisplay and
        /// dayView_Schedule.
        /// </summary>
        public TimetableManagerForm()
        {
            InitializeComponent();
            Init();
        }
        public TimetableManagerForm(PatientEntity patient)
        {
            InitializeComponent();
            Init();
        }

        public TimetableManagerForm(EmployeeEntity employee)
        {
            InitializeComponent();
            Init();
        }
        public TimetableManagerForm(PatientEntity patient, EmployeeEntity employee)
        {
            InitializeComponent();
            Init();
        }
        #endregion
        public override void RefreshWithParams(object[] args)
        {
          
        }

        /// <summary>
        /// Replaces the designer's string items with the integers 1 to 7 and selects 3. LoadData
        /// casts SelectedItem straight to int, so the items must stay integers.
        /// </summary>
        private void InitDisplayDayData()
        {
            cbb_NumDisplay.Items.Clear();
            for(int i = 1; i <= 7; i++)
            {
                cbb_NumDisplay.Items.Add(i);
            }
            // This selects an item because the boxed 3 equals the boxed integer item.
            cbb_NumDisplay.SelectedItem = 3;

        }
        /// <summary>
        /// Paints the three legend labels with the colors the calendar uses for pending, missed and
        /// performed appointments.
        /// </summary>
        public void setColor()
        {
            lb_NotPerform.BackColor = CommonDBConstants.SystemConstants.NOTPERFORM_COLOR;
            lb_OverTime.BackColor = CommonDBConstants.SystemConstants.OVERTIME_COLOR;
            lb_Perform.BackColor = CommonDBConstants.SystemConstants.PERFORM_COLOR;
        }
        /// <summary>
        /// Sets up column sorting for the list and subscribes to the change events that keep the
        /// views current.
        /// </summary>
        public override void connectHandler()
        {
            InitSetting();
            InitEventHandlers();
        }
        /// <summary>
        /// The date column is given date sorting, and the name and phone columns are set to sort as
        /// text.
        /// </summary>
        void InitSetting()
        {
            lv_Schedule.setDateColumnStyle(Date_Col_Index, EnvironmentVars.getCultureInfo());
            lv_Schedule.setColumnStyle(PatientName_Col_Index, HeaderStyles.String);
            lv_Schedule.setColumnStyle(PatientTel_Col_Index, HeaderStyles.String);
        }
        /// <summary>
        /// Prepares the whole form. It fills the combos and time spinners, sets both date pickers
        /// to today and shows three days from today, then starts the appointment fetch. isLoading
        /// is set before the pickers and combos change, so their change events skip selectData.
        /// </summary>
        public override void LoadData()
        {
            InitControls();
            isLoading = true;
            bt_Modify.Visible = false;
            bt_Delete.Visible = false;
            enablePrint(false);
            dtp_From.Value = DateTime.Now.Date;
            dtp_Date.Value = DateTime.Now.Date;
            // Starts the calendar at today's date, replacing the Monday start that Init chose.
            this.dayView_Schedule.StartDate = this.dtp_From.Value.Value.Date;
            InitDisplayDayData();
            setColor();
            this.dayView_Schedule.DaysToShow = (int)this.cbb_NumDisplay.SelectedItem;
            this.dayView_Schedule.EditAble = false;
            this.dayView_Schedule.ReadOnly = false;
            InitAppointmentState();
            EnableControl(false);
            // Starts the fetch. The views are filled when EndPrepareData receives the result.
            LoadDataToForm();
            EnableControlByPermission(IsReadOnly);
            // When the main frame holds a current patient, that patient is put into the patient
            // combo and selected. A new appointment is then started at once in Insert mode.
            if (Module.Mainframe.getPatient()!=null)
            {
                // Index 1 puts the patient right after the placeholder at index 0.
                this.cbb_Patient.Items.Insert(1, Module.Mainframe.getPatient());
                this.cbb_Patient.sortItems(false);
                this.cbb_Patient.SelectedItem = Module.Mainframe.getPatient();
                this.bntViewPatient.Visible = true;
                this.bntViewPatient.Text = Module.Mainframe.getPatient().FullName;
                CreateTimeable();
            }
            // Shows the logged-in account in the main window caption as "Tài khoản: name(group)"
            // and clears this form's own text.
            if (Module.Mainframe.getUser()!=null)
            {
                this.Text = "";
                this.Module.Mainframe.setCaptionWindow("Tài khoản: "+Module.Mainframe.getUser().Employee.FullName+
                    "("+Module.Mainframe.getUser().Group.GroupName+")");
            }
        }
        /// <summary>
        /// Order of setup: time spinners, patient combo, doctor filter combo, then the editor's
        /// doctor combo.
        /// </summary>
        private void InitControls()
        {
            InitTimeControl();
            InitCbbPatient();
            InitCbbEmployeeSearch();
            InitCbbEmployee();
        }
        /// <summary>
        /// For a doctor (a user whose group state is DoctorTypeID), the doctor combo is fixed to that
        /// user's own name and made read-only. Appointments they create default to themselves.
        /// </summary>
        public virtual void InitCbbEmployee()
        {
            this.cbb_Employee.Items.Clear();
            this.cbb_Employee.Items.Insert(0, new NonObjectEntity(0,""));
            IList<EmployeeEntity> listEmployee = LoadDoctorData();
            for (int i = 0; i < listEmployee.Count; i++)
            {
                this.cbb_Employee.Items.Add(listEmployee[i]);
            }
            this.cbb_Employee.sortItems(false);
                if (Module.Mainframe.getUser().Group.GroupState == Constants.DoctorTypeID)
                {
                    this.cbb_Employee.Text = Module.Mainframe.getUser().Employee.FullName;
                    this.cbb_Employee.ReadOnly = true;
                }
        }
        /// <summary>
        /// Fills the doctor filter combo with a placeholder and all doctors. For a doctor user,
        /// that user's own name is chosen by text, and Filter then narrows the views to that
        /// doctor.
        /// </summary>
        public virtual void InitCbbEmployeeSearch()
        {
            this.cbb_SearchDoctor.Items.Clear();
            this.cbb_SearchDoctor.Items.Insert(0, new NonObjectEntity(0,""));
            IList<EmployeeEntity> listEmployee = LoadDoctorDataForSearch();
            for (int i = 0; i < listEmployee.Count; i++)
            {
                this.cbb_SearchDoctor.Items.Add(listEmployee[i]);
            }
            this.cbb_SearchDoctor.sortItems(false);
            if (Module.Mainframe.getUser().Group.GroupState == Constants.DoctorTypeID)
            {
                this.cbb_SearchDoctor.Text = Module.Mainframe.getUser().Employee.FullName;
            }
        }
        /// <summary>
        /// Leaves only the placeholder in the patient combo. Patients are added one at a time by
        /// setPatient.
        /// </summary>
        public virtual void InitCbbPatient()
        {
            InitComboBox(cbb_Patient);
            this.cbb_Patient.SelectedIndex = 0; ;
        }
        /// <summary>
        /// Empties a combo and puts a NonObjectEntity with value 0 at index 0 as the entry for
        /// "nothing chosen".
        /// </summary>
        private void InitComboBox(ComboBox cbb)
        {
            cbb.Items.Clear();
            cbb.Items.Insert(0, new NonObjectEntity(0));
        }
        /// <summary>
        /// Replaces the designer's text items in the morning/afternoon spinners with
        /// TimeDomainEntity values 0 and 1, which getStartTime and getEndTime read. It then shows a
        /// span from now to 30 minutes later.
        /// </summary>
        private void InitTimeControl()
        {
            nud_EndDomain.Items.Clear();
            nud_EndDomain.Items.Add(new TimeDomainEntity(0));
            nud_EndDomain.Items.Add(new TimeDomainEntity(1));
            nud_EndDomain.SelectedIndex = 0;

            nud_StartDomain.Items.Clear();
            nud_StartDomain.Items.Add(new TimeDomainEntity(0));
            nud_StartDomain.Items.Add(new TimeDomainEntity(1));
            nud_StartDomain.SelectedIndex = 0;

            this.nud_EndMin.Minimum = 0;
            this.nud_EndMin.Maximum = MaxMinuteTimeValue;
            this.nud_EndMin.Increment = MaxMinuteTimeValue;

            this.nud_StartMin.Minimum = 0;
            this.nud_StartMin.Maximum = MaxMinuteTimeValue;
            this.nud_StartMin.Increment = MaxMinuteTimeValue;

            setStartTime(DateTime.Now);
            setEndTime(DateTime.Now.AddMinutes(stepTime));
        }
        /// <summary>
        /// A reset raised by the hosting function is handled as a Cancel. The Cancel handler does
        /// not read its arguments, so passing null is enough.
        /// </summary>
        void Function_OnResetData(object sender, EventArgs e)
        {
            bt_Cancel_Click(null, null);
        }
        /// <summary>
        /// Runs PrepareData through CommandExecute and hands its result to EndPrepareData.
        /// </summary>
        public void LoadDataToForm()
        {
            CommandExecute.Execute(new NonParamWithResult(PrepareData),
                new Worker.Delegates.CallbackDelagate(EndPrepareData),null);
        }

        /// <summary>
        /// Asks the business service for appointments between two dates. The method is virtual so a
        /// subclass can change the source.
        /// </summary>
        public virtual IList<AppointmentEntity> LoadAppointmentData(DateTime from, DateTime to)
        {
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
            return bs.SelectAppointmentByDate(from, to);
        }
        /// <summary>
        /// Uses the calendar's visible range. For example, a start on a Monday with DaysToShow 3
        /// asks for Monday to Wednesday.
        /// </summary>
        public IList<AppointmentEntity> LoadAppointmentData()
        {
            return this.LoadAppointmentData(dayView_Schedule.StartDate.Date,
                dayView_Schedule.StartDate.Date.AddDays(dayView_Schedule.DaysToShow - 1));
        }
        /// <summary>
        /// Wraps the list in a one-element array, because EndPrepareData reads the result as
        /// object[] and takes element 0.
        /// </summary>
        public object PrepareData()
        {
            IList<AppointmentEntity> list = LoadAppointmentData();
            object[] result = { list};
            return result;

        }
        /// <summary>
        /// Reloads appointments for the calendar range and passes them to EndLoadAppointmentData.
        /// Called by selectData and bt_Search_Click.
        /// </summary>
        public void SearchAppointment()
        {
            try
            {
                CommandExecute.Execute(new LoadAppointmentDataDelegate(LoadAppointmentData),
                new Worker.Delegates.CallbackDelagate(EndLoadAppointmentData),null);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// On success, replaces the cache with the new list and rebuilds both views from the
        /// filtered result. Any other state shows the inner exception in a message box.
        /// </summary>
        public void EndLoadAppointmentData(Worker.Events.CallbackEvent e)
        {
            if (e.State == Worker.States.ExecuteStates.ComputeResultCompleted)
            { 
                ListAppointment = e.Result as IList<AppointmentEntity>;
                 ShowListAppointment(Filter());
            }
            else
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e.Exception.InnerException),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Completion of the first fetch. On error it shows a message and returns before isLoading
        /// is cleared. A null or non-array result also returns early.
        /// </summary>
        public void EndPrepareData(Worker.Events.CallbackEvent e)
        {
            if (e.State == Worker.States.ExecuteStates.ComputeResultError)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e.Exception.InnerException),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            object[] resultParams = e.Result as object[];
            if (resultParams == null)
                return;
            IList<AppointmentEntity> list = resultParams.GetValue(0) as IList<AppointmentEntity>;
            ListAppointment = list;
            
                this.ShowListAppointment(Filter());
            
            // From here on, combo and date changes reload through selectData.
            isLoading = false;
            // Re-sorts the list after the rebuild.
            this.lv_Schedule.ReSort();
        }
        /// <summary>
        /// Read-only users lose the Create, Delete and Modify buttons.
        /// </summary>
        public void EnableControlByPermission(bool readOnly)
        {
            bt_Create.Visible = !readOnly;
            bt_Delete.Visible = !readOnly;
            bt_Modify.Visible = !readOnly;
        }
        #region InitEventHandlers
        /// <summary>
        /// Subscribes to the monitor's appointment events and to the function's reset event. Saves
        /// and deletes made in this form reach the views through these handlers.
        /// </summary>
        public void InitEventHandlers()
        {
            Monitor.OnInsertAppointment += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertAppointment);
            Monitor.OnUpdateAppointment += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateAppointment);
            Monitor.OnDeleteAppointment += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteAppointment);
            Function.OnResetData += new EventHandler(Function_OnResetData);
        }
        /// <summary>
        /// Removes the deleted appointment, matched by Id, from the cache, from m_Appointments and
        /// from the list rows, then redraws the calendar. Nothing happens if the event carries no
        /// appointment or no fetch has filled the cache yet.
        /// </summary>
        private void Monitor_OnDeleteAppointment(Monitors.Events.DataChangedEvent e)
        {
            AppointmentEntity entity = e.Entity as AppointmentEntity;
            if (entity == null || listAppointment == null)
                return;
            AppointmentEntity temp = null;
            for (int i = 0; i < listAppointment.Count; i++)
            {
                if (listAppointment[i].Id == entity.Id)
                    listAppointment.RemoveAt(i);
            }
            // The calendar and list loops stop at the first item whose Tag has the deleted Id.
            for (int i = 0; i < m_Appointments.Count; i++)
            {
                temp = m_Appointments[i].Tag as AppointmentEntity;
                if (temp.Id == entity.Id)
                {
                    m_Appointments.RemoveAt(i);
                    break;
                }
            }

            for (int i = 0; i < lv_Schedule.Items.Count; i++)
            {
                temp = lv_Schedule.Items[i].Tag as AppointmentEntity;
                if (temp.Id == entity.Id)
                {
                    lv_Schedule.Items.RemoveAt(i);
                    break;
                }
            }
            dayView_Schedule.Invalidate();
        }

        private void Monitor_OnUpdateAppointment(Monitors.Events.DataChangedEvent e)
        {
            AppointmentEntity entity = e.Entity as AppointmentEntity;
            updateAppointmentToUI(entity);
        }
        /// <summary>
        /// Replaces the cache entry that has the same Id, moving it to the end of the list. It then
        /// rewrites the matching calendar item and list row in place instead of rebuilding the
        /// views, so the current filter is not applied again here.
        /// </summary>
        private void updateAppointmentToUI(AppointmentEntity entity)
        {
            if (entity == null || listAppointment == null)
                return;
            for (int i = 0; i < listAppointment.Count; i++)
            {
                if (listAppointment[i].Id == entity.Id)
                {
                    listAppointment.RemoveAt(i);
                    listAppointment.Add(entity);
                }
            }
            UpdateAppointmentForDayview(entity);
            UpdateAppointmentForListview(entity);
        }
        /// <summary>
        /// Finds the list row whose Tag has the entity's Id, rewrites every column from the entity
        /// and selects the row. The patient is fetched first if only its id is known.
        /// </summary>
        private void UpdateAppointmentForListview(AppointmentEntity entity)
        {
            AppointmentEntity temp = null;
            try
            {
                for (int i = 0; i < lv_Schedule.Items.Count; i++)
                {
                    temp = lv_Schedule.Items[i].Tag as AppointmentEntity;
                    if (temp.Id == entity.Id)
                    {
                        ListViewItem item = lv_Schedule.Items[i];
                        string timeFormat = "HH:mm";

                        // A non-negative id with no loaded patient triggers a lookup. If the
                        // lookup returns null, the patient columns are blanked below.
                        if (entity.Patient == null && entity.PatientID >= 0)
                        {
                            entity.Patient = selectPatient(entity.PatientID);
                        }
                        if (entity.Patient != null)
                        {
                            item.SubItems[PatientId_Col_Index].Text = FunctionCommon.IntIdToString(entity.Patient.Id);
                            item.SubItems[PatientName_Col_Index].Text = entity.Patient.Name;
                            // Phone column: if both numbers exist it shows "mobile - phone",
                            // otherwise whichever number is not empty, otherwise an empty string.
                            if (entity.Patient.MobiPhone != "" && entity.Patient.Phone != "")
                            {
                                item.SubItems[PatientTel_Col_Index].Text = entity.Patient.MobiPhone + " - " + entity.Patient.Phone;
                            }
                            else if (entity.Patient.MobiPhone != "")
                            {
                                item.SubItems[PatientTel_Col_Index].Text = entity.Patient.MobiPhone;
                            }
                            else if (entity.Patient.Phone != "")
                            {
                                item.SubItems[PatientTel_Col_Index].Text = entity.Patient.Phone;
                            }
                            else
                            {
                                item.SubItems[PatientTel_Col_Index].Text = "";
                            }
                        }
                        else
                        {
                            item.SubItems[PatientId_Col_Index].Text = "";
                            item.SubItems[PatientName_Col_Index].Text = "";
                            item.SubItems[PatientTel_Col_Index].Text = "";
                        }
                        if (entity.Doctor != null)
                        {
                            if (entity.Doctor != null)
                            {
                                item.SubItems[DoctorName_Col_Index].Text = entity.Doctor.FullName;
                            }
                        }
                        item.SubItems[Content_Col_Index].Text = entity.Content;
                        // Shows the time span as "Từ: HH:mm - Đến: HH:mm", e.g. "Từ: 08:30 - Đến:
                        // 09:00".
                        item.SubItems[Time_Col_Index].Text = "Từ: "
                            + entity.StartTime.ToString(timeFormat)
                            + " - Đến: "
                            + entity.EndTime.ToString(timeFormat);
                        item.SubItems[Date_Col_Index].Text = entity.StartTime.ToString("dd-MM-yyyy");
                        item.Tag = entity;
                        // Selecting the row raises SelectedIndexChanged, which loads the
                        // appointment into the side panel.
                        lv_Schedule.Items[i].Selected = true;
                        break;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e) { ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
        }
        /// <summary>
        /// Updates the calendar item whose Tag has the entity's Id. Times, title, border and fill
        /// color follow the same rules as InsertAppointmentToAppointments. Only the first match is
        /// changed, and then the calendar is redrawn.
        /// </summary>
        private void UpdateAppointmentForDayview(AppointmentEntity entity)
        {
            AppointmentEntity temp = null;
            for (int i = 0; i < m_Appointments.Count; i++)
            {
                temp = m_Appointments[i].Tag as AppointmentEntity;
                // Items whose Tag is not an appointment are skipped.
                if (temp == null)
                {
                    continue;
                }
                if (temp.Id == entity.Id)
                {
                    AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                    ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();

                    Appointment item = m_Appointments[i];

                    item.StartDate = entity.StartTime;
                    item.EndDate = entity.EndTime;
                    item.Tag = entity;


                    // The pending color is the default. It is replaced below for performed, missed
                    // or already ended appointments.
                    item.Color = CommonDBConstants.SystemConstants.NOTPERFORM_COLOR;
                    try
                    {
                        EmployeeEntity emp = entity.Doctor;
                        if (emp == null)
                        {
                            emp = bs.SelectEmployeeByIdWithNoPicture(entity.DoctorID);
                            entity.Doctor = emp;
                        }
                        string text = "";
                        if (entity.PatientID > 0 || entity.Patient != null)
                        {
                            if (entity.Patient == null)
                            {
                                entity.Patient = selectPatient(entity.PatientID);
                            }
                            text = entity.Patient != null ? "Bệnh nhân:" + entity.Patient.FullName : "";
                        }
                        if (emp != null)
                        {
                            text += "\r\nBác sỹ: " + emp.FullName;
                        }
                        text += "\r\nNội dung: " + entity.Content;

                        item.Title = text;



                        item.Locked = true;
                        if (entity.Doctor != null)
                        {
                            item.BorderColor = entity.Doctor.EmployeeColor;
                        }

                        // State 2 draws as performed and state 3 as missed. Any other state draws
                        // as missed once its end time has passed; for example, a state 1
                        // appointment ending at 09:00 and viewed at 10:00.
                        if (entity.State == 2)
                        {
                            item.Color = CommonDBConstants.SystemConstants.PERFORM_COLOR;
                        }
                        else if (entity.State == 3)
                        {
                            item.Color = CommonDBConstants.SystemConstants.OVERTIME_COLOR;
                        }
                        else
                        {
                            if (entity.EndTime < DateTime.Now)
                            {
                                item.Color = CommonDBConstants.SystemConstants.OVERTIME_COLOR;
                            }
                        }
                    }
                    catch (CommonException ex)
                    {
                        ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                            "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    catch (Exception e)
                    {
                        ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    dayView_Schedule.Invalidate();
                    return;
                }
            }
        }
        /// <summary>
        /// A newly inserted appointment is added to the cache and the views are rebuilt through
        /// Filter. Its row is then selected if the new appointment passed the filter.
        /// </summary>
        private void Monitor_OnInsertAppointment(Monitors.Events.DataChangedEvent e)
        {
            AppointmentEntity entity = e.Entity as AppointmentEntity;
            InsertAppointmentToForm(entity);
            chooseAppointmentOnList(entity);
        }
        /// <summary>
        /// Selects the list row whose Tag has the same Id. Rows without an appointment tag are
        /// skipped.
        /// </summary>
        public void chooseAppointmentOnList(AppointmentEntity entity)
        {
            if (entity == null)
                return;
            AppointmentEntity temp = null;
            for (int i = 0; i < lv_Schedule.Items.Count; i++)
            {
                temp = lv_Schedule.Items[i].Tag as AppointmentEntity;
                if (temp == null)
                {
                    continue;
                }
                if (temp.Id == entity.Id)
                {
                    lv_Schedule.Items[i].Selected = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Adds the entity to the cache, creating the cache if no fetch has filled it yet, and
        /// rebuilds both views. An appointment outside the current filter is therefore kept in the
        /// cache but not shown.
        /// </summary>
        private void InsertAppointmentToForm(AppointmentEntity entity)
        {
            if (entity == null)
                return;
            if (listAppointment == null)
                listAppointment = new List<AppointmentEntity>();
            listAppointment.Add(entity);

            ShowListAppointment(Filter());

            ListViewSelectAppointment(entity);
        }
        void ListViewSelectAppointment(AppointmentEntity entity)
        {
            AppointmentEntity temp = null;
            for (int i = 0; i < lv_Schedule.Items.Count; i++)
            {
                temp = lv_Schedule.Items[i].Tag as AppointmentEntity;

                if (temp == null)
                {

                    continue;
                }
                if (temp.Id == entity.Id)
                {
                    lv_Schedule.Items[i].Selected = true;
                    break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Public entry point that refreshes both views from one entity, the same way the monitor's
        /// update event does.
        /// </summary>
        public void reshowAppointment(AppointmentEntity entity)
        {
            updateAppointmentToUI(entity);
        }

        /// <summary>
        /// Switches the side panel between edit mode (true) and view mode (false). In edit mode the
        /// list is disabled, so its selection cannot change mid-edit.
        /// </summary>
        public void EnableControl(bool enable)
        {
            this.cbb_Patient.Enabled = enable;
            this.cbb_Employee.Enabled = enable;
            this.bt_PatientSearch.Enabled = enable;
            this.dtp_Date.Enabled = enable;
            this.txt_Info.ReadOnly = !enable;
            this.cbb_StateAppointmentContent.Enabled = enable;
            bt_Cancel.Visible = enable;
            bt_Save.Visible = enable;
            bt_Cancel.Visible = enable;
            // enableEdit sets the Create, Delete and Modify buttons from the current selection.
            enableEdit(enable);
            enableEditTime(enable);
            this.lv_Schedule.Enabled = !enable;
            enablePrint(enable);
            // This last assignment decides the print button, overriding what enableEdit and
            // enablePrint set above. The button shows outside edit mode and hides during it.
            this.bt_PrintReport.Visible = !enable;

        }
        /// <summary>
        /// In read-only mode, hides every action button. Otherwise Create shows outside edit mode,
        /// and Delete and Modify show outside edit mode only when the active tab has a selected
        /// appointment.
        /// </summary>
        void enableEdit(bool enable)
        {
            if (IsReadOnly)
            {
                bt_Save.Visible = false;
                bt_Create.Visible = false;
                bt_Delete.Visible = false;
                bt_Cancel.Visible = false;
                bt_Modify.Visible = false;
                bt_PrintReport.Visible = false;

            }
            else
            {
                AppointmentEntity temp = getCurrentSelected();
                bt_Create.Visible = !enable;
                bt_Delete.Visible = temp == null ? false : !enable;
                bt_Modify.Visible = temp == null ? false : !enable;
            }
        }
        /// <summary>
        /// Shows the print button when the active tab has a selected appointment whose patient can
        /// be loaded, the form is not read-only, and enable is true. As a side effect, a missing
        /// patient is fetched and stored on the entity.
        /// </summary>
        void enablePrint(bool enable)
        {
            AppointmentEntity temp = getCurrentSelected();

            if (temp == null)
            {
                bt_PrintReport.Visible = false;
            }
            else
            {
                if (temp.Patient == null && temp.PatientID >= 0)
                {
                    temp.Patient = selectPatient(temp.PatientID);
                }
                if (temp.Patient == null)
                {
                    bt_PrintReport.Visible = false;
                }
                else
                    bt_PrintReport.Visible = IsReadOnly ? false : enable;
            }
        }
        /// <summary>
        /// Rebuilds both views from the given list. Pending appointments (state 1) that have
        /// already ended are written back to the service as missed before they are added. The
        /// calendar item is added before the list row because that step loads the patient and
        /// doctor the row needs. The first row is then selected and the list re-sorted.
        /// </summary>
        public void ShowListAppointment(IList<AppointmentEntity> list)
        {
            m_Appointments.Clear();
            this.lv_Schedule.Items.Clear();
            // An empty or null list still clears both views and redraws the empty calendar.
            if (list == null || list.Count <= 0)
            {
                this.dayView_Schedule.Invalidate();
                return;
            }
            AppointmentEntity entity = null;
            for (int i = 0; i < list.Count; i++)
            {
                entity = list[i];
                if (entity == null)
                {
                    continue;
                }
                // Only the copy sent to the service gets state 3. This entity keeps state 1,
                // though the calendar colors it as missed because its end has passed.
                if (entity.State == 1 && entity.EndTime < DateTime.Now)
                {
                    UpdateFirstLoadOfAppointment(entity);
                }
                InsertAppointmentToAppointments(entity);
                InsertAppointmentToListAppoints(entity);
            }
            // Selecting the first row fills the side panel with that appointment.
            if (lv_Schedule.Items.Count > 0)
            {
                this.lv_Schedule.Items[0].Selected = true;
            }
            this.dayView_Schedule.Invalidate();
            this.lv_Schedule.ReSort();
        }
        /// <summary>
        /// Sends the service a copy of the appointment with state 3, the patient loaded by id, and
        /// the current user as PersonSetting. Errors are shown in a message box but do not stop the
        /// rebuild that called this.
        /// </summary>
        void UpdateFirstLoadOfAppointment(AppointmentEntity entity)
        {
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
            PatientEntity patient =
                bs.SelectPatientById(entity.PatientID, true);
            AppointmentEntity tempEntity = new AppointmentEntity();
            tempEntity.Id = entity.Id;
            tempEntity.Content = entity.Content;
            tempEntity.StartTime = entity.StartTime;
            tempEntity.EndTime = entity.EndTime;
            tempEntity.State = 3;
            tempEntity.Patient = patient;
            tempEntity.PatientID = entity.PatientID;
            if (entity.Doctor != null)
            {
                tempEntity.Doctor = entity.Doctor;
            }
            UserEntity user = Module.Mainframe.getUser();
            tempEntity.PersonSetting = user.Employee;
            try
            {
                bs.UpdateAppointmentForFistLoad(tempEntity);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Adds one list row for an appointment that has a loaded patient. Appointments without a
        /// patient get no row but can still appear on the calendar. Exceptions are swallowed, so
        /// one bad entity does not stop the rebuild.
        /// </summary>
        public void InsertAppointmentToListAppoints(AppointmentEntity entity)
        {
            try
            {
                if (entity == null)
                    return;
                
                string timeFormat = "HH:mm";
                if (entity.Patient != null)
                {
                    ListViewItem item = new ListViewItem(FunctionCommon.IntIdToString(entity.Patient.Id));
                    // The constructor text is column 0, and six empty subitems bring the row to
                    // seven columns.
                    item.SubItems.AddRange(new string[] { "", "", "", "", "", "" });
                    item.SubItems[PatientName_Col_Index].Text = entity.Patient.Name;
                    if (entity.Patient.MobiPhone != "" && entity.Patient.Phone != "")
                    {
                        item.SubItems[PatientTel_Col_Index].Text = entity.Patient.MobiPhone + " - " + entity.Patient.Phone;
                    }
                    else if (entity.Patient.MobiPhone != "")
                    {
                        item.SubItems[PatientTel_Col_Index].Text = entity.Patient.MobiPhone;
                    }
                    else if (entity.Patient.Phone != "")
                    {
                        item.SubItems[PatientTel_Col_Index].Text = entity.Patient.Phone;
                    }
                    else
                    {
                        item.SubItems[PatientTel_Col_Index].Text = "";
                    }

                    if (entity.Doctor != null)
                    {
                        if (entity.Doctor != null)
                        {
                            item.SubItems[DoctorName_Col_Index].Text = entity.Doctor.FullName;
                        }
                    }
                    item.SubItems[Content_Col_Index].Text = entity.Content;
                    item.SubItems[Time_Col_Index].Text = "Từ: "
                        + entity.StartTime.ToString(timeFormat)
                        + " - Đến: "
                        + entity.EndTime.ToString(timeFormat);
                    // The date is formatted as dd-MM-yyyy, which InitSetting registers for date sorting.
                    item.SubItems[Date_Col_Index].Text = entity.StartTime.ToString("dd-MM-yyyy");
                    item.Tag = entity;
                    this.lv_Schedule.Items.Add(item);
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds the calendar item for an entity and adds it to m_Appointments. A missing doctor
        /// or patient is loaded from the service and stored on the entity, which the list row built
        /// afterwards depends on. If a lookup throws, the message is shown and the item is not
        /// added, because the Add comes after the lookups.
        /// </summary>
        public void InsertAppointmentToAppointments(AppointmentEntity entity)
        {
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();

            Appointment item = new Appointment();

            item.StartDate = entity.StartTime;
            item.EndDate = entity.EndTime;
            item.Tag = entity;


            item.Color = CommonDBConstants.SystemConstants.NOTPERFORM_COLOR;
            try
            {
                EmployeeEntity emp = entity.Doctor;
                if (emp == null)
                {
                    emp = bs.SelectEmployeeByIdWithNoPicture(entity.DoctorID);
                    entity.Doctor = emp;
                }
                string text = "";
                // A patient id of 0 or less with no patient object leaves the patient line out of
                // the title.
                if (entity.PatientID > 0 || entity.Patient != null)
                {
                    if (entity.Patient == null)
                    {
                        entity.Patient = selectPatient(entity.PatientID);
                    }
                    text = entity.Patient != null ? "Bệnh nhân:" + entity.Patient.FullName : "";
                }
                if (emp != null)
                {
                    text += "\r\nBác sỹ: " + emp.FullName;
                }
                text += "\r\nNội dung: " + entity.Content;

                // The title has patient, doctor and content lines, separated by CRLF.
                item.Title = text;



                item.Locked = true;
                if (entity.Doctor != null)
                {
                    item.BorderColor = entity.Doctor.EmployeeColor;
                }
                // The item is added before its fill color is chosen; the color is set on the same
                // object afterwards.
                m_Appointments.Add(item);

                if (entity.State == 2)
                {
                    item.Color = CommonDBConstants.SystemConstants.PERFORM_COLOR;
                }
                else if (entity.State == 3)
                {
                    item.Color = CommonDBConstants.SystemConstants.OVERTIME_COLOR;
                }
                else
                {
                    if (entity.EndTime < DateTime.Now)
                    {
                        item.Color = CommonDBConstants.SystemConstants.OVERTIME_COLOR;
                    }
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Loads a patient without picture by id. On failure it shows the translated error and
        /// returns null, so callers must handle null.
        /// </summary>
        public PatientEntity selectPatient(int id)
        {
            try
            {
                AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
                return bs.SelectPatientByIdWithNoPicture(id);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return null;
        }

        private void BindAppointmentToControl()
        {

        }

        /// <summary>
        /// Runs in every constructor after InitializeComponent. It creates m_Appointments and moves
        /// the calendar start to a Monday.
        /// </summary>
        public void Init()
        {
            cbb_NumDisplay.Text = "7";
            this.FunctionID = "MD_07_01";
            m_Appointments = new List<Appointment>();
            DayOfWeek dayOfWeek = DateTime.Now.DayOfWeek;
            // DayOfWeek counts Sunday as 0. On a Wednesday (3) this moves back 2 days to Monday;
            // on a Sunday it moves forward 1 day to the next Monday.
            this.dayView_Schedule.StartDate = DateTime.Now.AddDays(1 - (int)dayOfWeek);
        }

        /// <summary>
        /// The filter combo holds -1 "Tất cả" plus states 1 to 3, while the editor combo holds only
        /// 1 to 3 (pending, performed, missed). These values are compared with
        /// AppointmentEntity.State in Filter and SelectAppointment.
        /// </summary>
        public void InitAppointmentState()
        {
            cbb_StateExamination.Items.Clear();
            cbb_StateExamination.Items.Add(new AppointmentStateEntity(-1, "Tất cả"));
            cbb_StateExamination.Items.Add(new AppointmentStateEntity(1, "Chưa thực hiện"));
            cbb_StateExamination.Items.Add(new AppointmentStateEntity(2, "Đã thực hiện cuộc hẹn"));
            cbb_StateExamination.Items.Add(new AppointmentStateEntity(3, "Lỡ hẹn"));
            cbb_StateExamination.SelectedIndex = 0;
            this.cbb_StateAppointmentContent.Items.Clear();
            cbb_StateAppointmentContent.Items.Add(new AppointmentStateEntity(1, "Chưa thực hiện"));
            cbb_StateAppointmentContent.Items.Add(new AppointmentStateEntity(2, "Đã thực hiện cuộc hẹn"));
            cbb_StateAppointmentContent.Items.Add(new AppointmentStateEntity(3, "Lỡ hẹn"));

            cbb_StateAppointmentContent.SelectedIndex = 0;
        }

        /// <summary>
        /// Doctors are employees whose group state is DoctorTypeID. On failure an empty list is
        /// returned, so the combo fill loops still run.
        /// </summary>
        public virtual IList<EmployeeEntity> LoadDoctorData()
        {
            try
            {
                AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
                return bs.SelectEmployeeByGroupStateWithNoPicture(Constants.DoctorTypeID);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return new List<EmployeeEntity>();
        }
        /// <summary>
        /// Same rule as LoadDoctorData, through SelectEmployeeByGroupState. It also returns an
        /// empty list on failure.
        /// </summary>
        public virtual IList<EmployeeEntity> LoadDoctorDataForSearch()
        {
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
            try
            {
                return bs.SelectEmployeeByGroupState(Constants.DoctorTypeID);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return new List<EmployeeEntity>();
        }
        /// <summary>
        /// Refills the doctor filter with an empty-string placeholder at index 0 and selects it, so
        /// the filter starts with no doctor.
        /// </summary>
        public virtual void InsertDoctorTocbb_SearchDoctor(IList<EmployeeEntity> listDoctor)
        {
            this.cbb_SearchDoctor.Items.Clear();
            this.cbb_SearchDoctor.Items.Add("");
            if (listDoctor != null)
            {
                for (int i = 0; i < listDoctor.Count; i++)
                {
                    this.cbb_SearchDoctor.Items.Add(listDoctor[i]);
                }
            }
            this.cbb_SearchDoctor.SelectedIndex = 0;
        }
        public IList<PatientEntity> LoadPatientDataForSearch()
        {
            try
            {
                AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
                return bs.SelectAllPatientNoPicture();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return new List<PatientEntity>();
        }
        public void InsertPatientTocbb_SearchPatient(IList<PatientEntity> listPatient)
        {

        }

        /// <summary>
        /// Unlike the search variant, this returns null on failure. InsertPatientTocbb_Patient
        /// accepts a null list.
        /// </summary>
        public IList<PatientEntity> LoadPatientData()
        {
            try
            {
                AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
                return bs.SelectAllPatientNoPicture();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return null;
        }
        /// <summary>
        /// Refills the patient combo with an empty-string placeholder and the given patients. A
        /// null list leaves only the placeholder.
        /// </summary>
        public void InsertPatientTocbb_Patient(IList<PatientEntity> listPatient)
        {
            this.cbb_Patient.Items.Clear();
            this.cbb_Patient.Items.Add("");
            if (listPatient != null)
            {
                for (int i = 0; i < listPatient.Count; i++)
                {
                    this.cbb_Patient.Items.Add(listPatient[i]);
                }
            }
            this.cbb_Patient.SelectedIndex = 0;
        }
        private void bt_PatientSearch_Click(object sender, EventArgs e)
        {
            searchPatient();
        }
        /// <summary>
        /// Selects the doctor with the same Id in the filter combo, inserting it after the
        /// placeholder if it is absent. Null selects the placeholder.
        /// </summary>
        protected virtual void setSearchEmployee(EmployeeEntity entity)
        {
            if (entity == null)
            {
                this.cbb_SearchDoctor.SelectedIndex = 0;
                return;
            }
            EmployeeEntity temp = null;
            for (int i = 0; i < cbb_SearchDoctor.Items.Count; i++)
            {
                temp = cbb_SearchDoctor.Items[i] as EmployeeEntity;
                if (temp == null)
                {

                    continue;
                }
                if (temp.Id == entity.Id)
                {
                    this.cbb_SearchDoctor.SelectedItem = temp;
                    return;
                }
            }
            this.cbb_SearchDoctor.Items.Insert(1, entity);
            this.cbb_SearchDoctor.SelectedItem = entity;
        }
        /// <summary>
        /// Selects the patient with the same Id in the patient combo. If the patient is absent, it
        /// is inserted after the placeholder, the combo is re-sorted and the patient selected. In
        /// both cases the view-patient button shows the name. Null selects the placeholder and
        /// leaves the button unchanged.
        /// </summary>
        void setPatient(PatientEntity patient)
        {
            if (patient == null)
            {
                this.cbb_Patient.SelectedIndex = 0;
                return;
            }
            PatientEntity temp = null;
            for (int i = 0; i < cbb_Patient.Items.Count; i++)
            {
                temp = cbb_Patient.Items[i] as PatientEntity;
                if (temp == null)
                {

                    continue;
                }
                if (temp.Id == patient.Id)
                {
                    this.cbb_Patient.SelectedItem = temp;
                    this.bntViewPatient.Visible = true;
                    this.bntViewPatient.Text = patient.FullName;
                    return;
                }
            }
            this.cbb_Patient.Items.Insert(1, patient);
            this.cbb_Patient.sortItems(false);
            this.cbb_Patient.SelectedItem = patient;
            this.bntViewPatient.Visible = true;
            this.bntViewPatient.Text = patient.FullName;

        }
        /// <summary>
        /// Opens the patient search dialog, seeded with the current patient. It selects the result
        /// and returns true only when the dialog chose someone.
        /// </summary>
        bool searchPatient()
        {
            PatientEntity oldPatient = this.cbb_Patient.SelectedItem as PatientEntity;
            PatientSearchDialog dialog = new PatientSearchDialog(oldPatient);
            dialog.ShowDialog();
            if (dialog.PatientSelected != null)
            {
                setPatient(dialog.PatientSelected);
                return true;
            }
            else
                return false;
        }
        private void bt_SearchDoctor_Click(object sender, EventArgs e)
        {
            searchEmployeeForSearch();
        }
        /// <summary>
        /// Same pattern as searchPatient, for the doctor filter combo.
        /// </summary>
        private bool searchEmployeeForSearch()
        {
            EmployeeEntity oldEmployee = this.cbb_SearchDoctor.SelectedItem as EmployeeEntity;
            DoctorSearchDialog dialog = new DoctorSearchDialog(oldEmployee);
            dialog.ShowDialog();
            if (dialog.DoctorSelected != null)
            {
                setSearchEmployee(dialog.DoctorSelected);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Fetches a fresh patient using the id from the entity's patient object, or its PatientID,
        /// and selects that patient. If the fetch fails, selectPatient returns null and the
        /// placeholder is selected.
        /// </summary>
        public void PatientSelected(AppointmentEntity entity)
        {
            if (entity == null)
            {
                setPatient(null);
            }
            else
            {
                int id = -1;
                if (entity.Patient != null)
                {
                    id = entity.Patient.Id;
                }
                else
                {
                    id = entity.PatientID;
                }
                PatientEntity temp = selectPatient(id);
                setPatient(temp);
            }
        }

        /// <summary>
        /// Gives the calendar the items whose start falls in its requested range, both ends
        /// included. The end time is not checked.
        /// </summary>
        private void dayView_Schedule_ResolveAppointments(object sender, ResolveAppointmentsEventArgs args)
        {
            List<Appointment> daysAppointments = new List<Appointment>();
            foreach (Appointment a in m_Appointments)
            {
                if (a.StartDate >= args.StartDate &&
                    a.StartDate <= args.EndDate)
                    daysAppointments.Add(a);
            }
            args.Appointments = daysAppointments;
        }




        /// <summary>
        /// The slider value, 10 to 80 and 18 at start, becomes the height of a half hour in the
        /// calendar.
        /// </summary>
        private void trackBar_Zoom_Scroll(object sender, EventArgs e)
        {
            this.dayView_Schedule.HalfHourHeight = this.trackBar_Zoom.Value;
        }

        private void dtp_From_ValueChanged(object sender, EventArgs e)
        {
            selectData();
        }

        void SetToTimeValue()
        {
        }
        private void cbb_NumDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the panel when nothing is selected: patient placeholder, empty content, print
        /// off, and action buttons set from the selection.
        /// </summary>
        public void NullSelected()
        {
            setPatient(null);
            txt_Info.Text = "";
            enablePrint(false);
            enableEdit(false);
        }
        /// <summary>
        /// Builds the start from dtp_Date, the 12-hour spinner and the morning/afternoon spinner.
        /// For example, hour 2, afternoon and minute 30 give the chosen day at 14:30. dtp_Date must
        /// hold a value, and Save checks that first.
        /// </summary>
        public DateTime getStartTime()
        {
            int hourValue = (int)this.nud_StartHour.Value;
            TimeDomainEntity domain = this.nud_StartDomain.SelectedItem as TimeDomainEntity;
            if (domain != null && domain.Value == 1)
            {
                hourValue = hourValue + 12;
            }
            DateTime temp = this.dtp_Date.Value.Value.Date.AddHours(hourValue);
            temp = temp.AddMinutes((int)nud_StartMin.Value);
            return temp;


        }
        /// <summary>
        /// Same composition as getStartTime, using the end spinners on the same dtp_Date day.
        /// </summary>
        public DateTime getEndTime()
        {
            int hourValue = (int)this.nud_EndHour.Value;
            TimeDomainEntity domain = this.nud_EndDomain.SelectedItem as TimeDomainEntity;
            if (domain != null && domain.Value == 1)
            {
                hourValue = hourValue + 12;
            }
            DateTime temp = this.dtp_Date.Value.Value.Date.AddHours(hourValue);
            temp = temp.AddMinutes((int)nud_EndMin.Value);
            return temp;
        }
        /// <summary>
        /// Loads an appointment into the panel in view mode: patient, doctor name, times, date,
        /// state and content. The print button is offered in NoAct when the entity has a patient id
        /// above 0 or a patient object.
        /// </summary>
        void SelectAppointment(AppointmentEntity entity)
        {
            if (entity == null)
            {
                NullSelected();

            }
            else
            {
                if (entity == null)
                    return;
                PatientSelected(entity);
                if (entity.Doctor != null)
                {
                    this.cbb_Employee.Text = entity.Doctor.FullName;
                }
                else
                {
                    this.cbb_Employee.Text = "";
                }

                setStartTime(entity.StartTime);
                setEndTime(entity.EndTime);
                // dtp_Date takes the end time. getStartTime and getEndTime use only its date, so
                // both times are placed on the end's day.
                dtp_Date.Value = entity.EndTime;
                AppointmentStateEntity state = null;
                for (int i = 0; i < cbb_StateAppointmentContent.Items.Count; i++)
                {
                    state = cbb_StateAppointmentContent.Items[i] as AppointmentStateEntity;
                    if (state == null)
                    {
                        continue;
                    }
                    if (state.Value == entity.State)
                    {
                        this.cbb_StateAppointmentContent.SelectedIndex = i;
                        break;
                    }
                }
                this.txt_Info.Text = entity.Content;
                EnableControl(false);
                if (actionState == ActionStates.NoAct)
                {
                    // The && binds before ||, so a loaded patient object is enough on its own.
                    if (entity != null && entity.PatientID > 0 || entity.Patient != null)
                    {
                        enablePrint(true);
                    }
                    else
                    {
                        enablePrint(false);
                    }
                }

            }
        }
        /// <summary>
        /// Rounds down to the half hour and splits the time into 12-hour form. 9:45 becomes 9, 30,
        /// morning; 13:10 becomes 1, 0, afternoon. Hours 0 to 12 count as morning, so 12:00 stays
        /// 12 in the morning entry, and getStartTime reads that back as 12.
        /// </summary>
        public void setStartTime(DateTime time)
        {
            this.nud_StartMin.Value = time.Minute < IncMinute ? 0 : IncMinute;
            nud_StartHour.Value = time.Hour <= 12 ? time.Hour : time.Hour - 12;
            nud_StartDomain.SelectedIndex = time.Hour <= 12 ? 0 : 1;
        }
        public void setEndTime(DateTime time)
        {
            this.nud_EndMin.Value = time.Minute < IncMinute ? 0 : IncMinute;
            nud_EndHour.Value = time.Hour <= 12 ? time.Hour : time.Hour - 12;
            nud_EndDomain.SelectedIndex = time.Hour <= 12 ? 0 : 1;
        }
        /// <summary>
        /// Handles a change of calendar selection according to the mode. In Update, the selected
        /// span fills the time controls. In NoAct, the selected appointment is shown or the panel
        /// cleared. In Insert, either the empty span or the clicked appointment's times are copied.
        /// The calendar is redrawn at the end.
        /// </summary>
        private void dayView_Schedule_SelectionChanged(object sender, EventArgs e)
        {
            if (actionState == ActionStates.Update)
            {
                try
                {
                    setStartTime(dayView_Schedule.SelectionStart);
                    setEndTime(dayView_Schedule.SelectionEnd);
                    dtp_Date.Value = dayView_Schedule.SelectionStart.Date;
                }
                catch
                {

                }

            }
            if (actionState == ActionStates.NoAct)
            {
                if (dayView_Schedule.SelectedAppointment != null)
                {
                    AppointmentEntity entity = dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
                    SelectAppointment(entity);
                }
                else
                    NullSelected();
            }
            if (actionState == ActionStates.Insert)
            {
                if (dayView_Schedule.SelectedAppointment == null)
                {
                    try
                    {
                        setStartTime(dayView_Schedule.SelectionStart);
                        setEndTime(dayView_Schedule.SelectionEnd);
                        dtp_Date.Value = dayView_Schedule.SelectionStart.Date;
                    }
                    catch { }
                   
                    
                }
                else
                {

                    setStartTime(dayView_Schedule.SelectedAppointment.StartDate);
                    setEndTime(dayView_Schedule.SelectedAppointment.EndDate);
                    dtp_Date.Value = dayView_Schedule.SelectedAppointment.StartDate.Date;
                }
            }
            
            this.dayView_Schedule.Invalidate();
        }

        /// <summary>
        /// Starts Insert mode and hides the view-patient button.
        /// </summary>
        private void bt_Create_Click(object sender, EventArgs e)
        {
            CreateTimeable();
            this.bntViewPatient.Visible = false;
        }
        /// <summary>
        /// Enters Insert mode. The panel becomes editable, with today's date, a span from now to 30
        /// minutes later, and empty content. On the calendar tab, the current calendar selection
        /// then overrides those times, falling back to now if its date is DateTime.MinValue. Ends
        /// by telling the hosting function that editing has started.
        /// </summary>
        void CreateTimeable()
        {
            EnableControl(true);
            this.lv_Schedule.Enabled = false;
            dtp_Date.Value = DateTime.Now.Date;
            setStartTime(DateTime.Now);
            setEndTime(DateTime.Now.AddMinutes(stepTime));
            this.txt_Info.Text = "";
            if (Module.Mainframe.getPatient() != null)
            {
                // Index 1 is where LoadData inserts the main frame's patient.
                this.cbb_Patient.SelectedIndex = 1;
            }
            else
                if (this.cbb_Patient.Items.Count > 0)
                    this.cbb_Patient.SelectedIndex = 0;
            actionState = ActionStates.Insert;
            try
            {
                if (tabControl_TimeSheet.SelectedIndex == DAYVIEW_TAB_INDEX)
                {
                    setStartTime(dayView_Schedule.SelectionStart);
                    setEndTime(dayView_Schedule.SelectionEnd);
                    dtp_Date.Value = dayView_Schedule.SelectionStart.Date;
                    if (dtp_Date.Value == DateTime.MinValue)
                    {
                        dtp_Date.Value = DateTime.Now;
                    }
                }
            }
            catch
            {
            }
            this.Function.startEdit();
        }

        /// <summary>
        /// Picks times for a new appointment from the active tab: now on the list tab; on the
        /// calendar tab, the selected appointment or the selected span.
        /// </summary>
        void InitTimeToCreateAppointment()
        {
           
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case LISTVIEW_TAB_INDEX:
                    setStartTime(DateTime.Now);
                    setEndTime(DateTime.Now.AddMinutes(stepTime));
                    dtp_Date.Value = DateTime.Now.Date;
                    break;
                case DAYVIEW_TAB_INDEX:
                    if (this.dayView_Schedule.SelectedAppointment != null)
                    {
                        setStartTime(this.dayView_Schedule.SelectedAppointment.StartDate);
                        setEndTime(this.dayView_Schedule.SelectedAppointment.EndDate);
                        dtp_Date.Value = dayView_Schedule.SelectionStart.Date;
                       dtp_Date.Value = this.dayView_Schedule.SelectedAppointment.StartDate.Date;
                    }
                    else
                    {
                        try
                        {
                            setStartTime(this.dayView_Schedule.SelectionStart);
                            setEndTime(this.dayView_Schedule.SelectionEnd);
                            dtp_Date.Value = DateTime.Now;
                        }
                        catch { }

                    }
                    break;
                default:

                    break;
            }
        }
        void enableEditTime(bool enable)
        {
            this.nud_EndDomain.Enabled = enable;
            this.nud_EndHour.Enabled = enable;
            this.nud_EndMin.Enabled = enable;
            this.nud_StartDomain.Enabled = enable;
            this.nud_StartHour.Enabled = enable;
            this.nud_StartMin.Enabled = enable;
            this.dtp_Date.Enabled = enable;
        }
        /// <summary>
        /// Saves in the current action state. Checks run in order: a date is set, start is before
        /// end, and a patient is chosen. Any failure, and a failed service call, returns with the
        /// form still in edit mode. The views are not changed here; they change when the monitor
        /// raises its insert or update event.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {


            // Checked first because getStartTime and getEndTime read dtp_Date.Value.Value.
            if (this.dtp_Date.Value == null)
            {
                ExMessageBox.Show("Hãy chọn ngày thực hiện cuộc hẹn");
                this.dtp_Date.SelectionStart = 0;
                this.dtp_Date.SelectionLength = this.dtp_Date.Text.Length;
                this.dtp_Date.Focus();
                return;
            }
            // Equal times are rejected as well, so a zero-length appointment cannot be saved.
            if (this.getStartTime() >= getEndTime())
            {
                ExMessageBox.Show("Thời gian kết thúc cuộc hẹn phải sau thời gian bắt đầu", "Thông báo", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case 2:
                    this.lv_Schedule.Enabled = true;
                    break;
                default:
                    break;
            }
            // Saving needs a PatientEntity selected in the patient combo.
            PatientEntity patient = this.cbb_Patient.SelectedItem as PatientEntity;
            if (patient == null)
            {
                ExMessageBox.Show("Không thể tạo cuộc hẹn, cần chọn bệnh nhân cho cuộc hẹn !", "Thông báo", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With no doctor chosen, Doctor is left unset on a new appointment and unchanged on an
            // edited one.
            EmployeeEntity employee = this.cbb_Employee.SelectedItem as EmployeeEntity;
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();

            if (actionState == ActionStates.Insert)
            {
                AppointmentEntity tempEntity = new AppointmentEntity();
                tempEntity.Content = this.txt_Info.Text.Trim();
                tempEntity.StartTime = getStartTime();
                tempEntity.EndTime = getEndTime();
                tempEntity.Patient = patient;

                if (employee != null)
                {
                    tempEntity.Doctor = employee;
                }
                // A state other than performed (2) whose end time has already passed is saved as
                // missed (3). For example, state 1 ending at 09:00 and saved at 10:00 becomes 3.
                AppointmentStateEntity state = cbb_StateAppointmentContent.SelectedItem as AppointmentStateEntity;
                short stateValue = state.Value;
                if (tempEntity.EndTime < DateTime.Now && stateValue != 2)
                {
                    stateValue = 3;
                }
                tempEntity.State = stateValue;
                UserEntity user = Module.Mainframe.getUser();
                tempEntity.PersonSetting = user.Employee;

                try
                {
                    // The inserted appointment reaches the views through the monitor's insert
                    // event, not through this method.
                    bs.InsertAppointment(tempEntity);
                }
                catch (CommonException ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                catch (Exception e1)
                {
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(e1), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            if (actionState == ActionStates.Update)
            {
                // Without an entity set by Modify, the method returns and the form stays in edit
                // mode.
                if (AppointmentToModify == null)
                {
                    return;
                }
                // The panel values are written onto the selected entity itself, which is also the
                // Tag of its calendar item and list row.
                AppointmentToModify.Content = this.txt_Info.Text.Trim();
                AppointmentToModify.StartTime = getStartTime();
                AppointmentToModify.EndTime = getEndTime();
                AppointmentToModify.Patient = patient;

                if (patient == null)
                {
                    AppointmentToModify.PatientID = -1;
                }

                if (employee != null)
                {
                    AppointmentToModify.Doctor = employee;
                }
                AppointmentStateEntity state = cbb_StateAppointmentContent.SelectedItem as AppointmentStateEntity;
                short stateValue = state.Value;
                if (AppointmentToModify.EndTime < DateTime.Now && stateValue != 2)
                {
                    stateValue = 3;
                }
                AppointmentToModify.State = stateValue;
                UserEntity user = Module.Mainframe.getUser();

                AppointmentToModify.PersonSetting = user.Employee;


                try
                {
                    bs.UpdateAppointment(AppointmentToModify);
                }
                catch (CommonException ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                catch (Exception e1)
                {
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(e1), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            EnableControl(false);
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case DAYVIEW_TAB_INDEX:
                    this.dayView_Schedule.Focus();
                    break;
                case 2:
                    this.lv_Schedule.Enabled = true;
                    this.lv_Schedule.Focus();
                    break;
                default:
                    break;
            }
            if (actionState == ActionStates.Insert)
            {
                enablePrint(false);
            }
            // Returns to view mode and tells the hosting function editing has ended. Clearing the
            // main frame's patient stops LoadData from starting another appointment for that
            // patient.
            actionState = ActionStates.NoAct;
            this.Function.endEdit();
            this.lv_Schedule.ReSort();
            Module.Mainframe.setPatient(null);
        }

        /// <summary>
        /// Returns the appointment selected on the active tab: the calendar's selected item on tab
        /// 0, or the first selected row on tab 1. Otherwise returns null.
        /// </summary>
        AppointmentEntity getCurrentSelected()
        {
            AppointmentEntity entity = null;
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case DAYVIEW_TAB_INDEX:
                    if (dayView_Schedule.SelectedAppointment != null)
                    {
                        entity = dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
                    }
                    break;
                case LISTVIEW_TAB_INDEX:
                    if (lv_Schedule.SelectedItems.Count > 0)
                    {
                        entity = lv_Schedule.SelectedItems[0].Tag as AppointmentEntity;
                    }
                    break;
            }
            return entity;
        }

        /// <summary>
        /// Enters Update mode for the selected appointment. On the list tab the list is locked, so
        /// the row cannot change while editing.
        /// </summary>
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            AppointmentEntity selected = getCurrentSelected();
            if (selected == null)
            {
                ExMessageBox.Show("Hãy lựa chọn cuộc hẹn cần chỉnh sửa thông tin", "Thông báo",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            actionState = ActionStates.Update;

            AppointmentToModify = selected;
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case LISTVIEW_TAB_INDEX:
                    this.lv_Schedule.Enabled = false;
                    break;
                default:
                    break;
            }

            EnableControl(true);
            this.dayView_Schedule.Invalidate();
            this.bntViewPatient.Visible = false;
            Function.startEdit();
        }

        /// <summary>
        /// Selecting a row fills the panel; deselecting all rows clears it.
        /// </summary>
        private void lv_Schedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_Schedule.SelectedItems.Count <= 0)
            {
                NullSelected();
                return;
            }
            AppointmentEntity entity = lv_Schedule.SelectedItems[0].Tag as AppointmentEntity;
            SelectAppointment(entity);
        }
        /// <summary>
        /// Same reload as selectData, but without the isLoading guard, and int.Parse throws on a
        /// non-numeric day count.
        /// </summary>
        private void bt_Search_Click(object sender, EventArgs e)
        {
            this.dayView_Schedule.StartDate = this.dtp_From.Value == null ? DateTime.Now : this.dtp_From.Value.Value;
            SetToTimeValue();
            this.dayView_Schedule.Invalidate();
            this.dayView_Schedule.DaysToShow = int.Parse(cbb_NumDisplay.Text);
            this.SearchAppointment();

        }
        public virtual EmployeeEntity getSearchDoctorSelected()
        {
            return this.cbb_SearchDoctor.SelectedItem as EmployeeEntity;
        }

        public void setbb_DoctorSearch(IList<EmployeeEntity> list)
        {
            this.cbb_SearchDoctor.DataSource = list;
        }
        public short getStateExamination()
        {
            AppointmentStateEntity state =
                this.cbb_StateExamination.SelectedItem as AppointmentStateEntity;
            return state.Value;
        }
        /// <summary>
        /// Narrows the cache in three steps: by the doctor filter (none when the placeholder is
        /// selected), by the list-page date range (once that search has been pressed and both dates
        /// are set), and by state, where -1 keeps every state. Doctor matching uses the loaded
        /// Doctor's Id, or DoctorID when no doctor object is loaded.
        /// </summary>
        IList<AppointmentEntity> Filter()
        {
            EmployeeEntity doctor = getSearchDoctorSelected();
            short state = getStateExamination();
            IList<AppointmentEntity> resultList = new List<AppointmentEntity>();
            if (listAppointment == null)
                return resultList;

            AppointmentEntity tempAppointment = null;
            for (int i = 0; i < listAppointment.Count; i++)
            {
                tempAppointment = listAppointment[i];
                if (tempAppointment == null)
                {
                    continue;
                }
                if (doctor != null)
                {
                    if ((tempAppointment.Doctor == null &&
                        tempAppointment.DoctorID != doctor.Id))
                        continue;
                    if ((tempAppointment.Doctor != null &&
                        tempAppointment.Doctor.Id != doctor.Id))
                        continue;
                }
                if (isPressSearchList)
                {
                    DateTime temp = tempAppointment.StartTime.Date;
                    if (this.dtp_fromDate.Value != null && this.dtp_toDate.Value != null)
                    {
                        // The start date is compared with both picker values, with both bounds
                        // included.
                        if (temp < this.dtp_fromDate.Value.Value || temp > this.dtp_toDate.Value.Value)
                            continue;

                    }
                }
                if (state >= 0)
                {
                    if (tempAppointment.State == state)
                    {
                        resultList.Add(tempAppointment);
                    }
                }
                else
                {
                    resultList.Add(tempAppointment);
                }

            }
            return resultList;
        }


        /// <summary>
        /// The selected appointment of the active tab is deleted after confirmation. The views
        /// change through the monitor's delete event.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            AppointmentEntity selected = getCurrentSelected();
                deleteAppointment(selected);
                this.lv_Schedule.Focus();

        }
        /// <summary>
        /// Asks for confirmation, deletes through the service, then moves the selection: cleared on
        /// the calendar tab, first row on the list tab. After a confirmed attempt, whether it
        /// succeeds or fails, the panel ends in view mode with Delete, Modify and print hidden.
        /// </summary>
        void deleteAppointment(AppointmentEntity entity)
        {
            if (entity == null)
            {
                ExMessageBox.Show("Hãy chọn cuộc hẹn cần xóa!", "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult answer = ExMessageBox.Show("Bạn muốn xóa cuộc hẹn này?", "Thông báo", MessageBoxButtons.YesNo);
            if (answer != DialogResult.Yes)
                return;
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
            try
            {
                bs.DeleteAppointment(entity);

                switch (tabControl_TimeSheet.SelectedIndex)
                {
                    case DAYVIEW_TAB_INDEX:
                        NullSelected();
                        break;
                    case LISTVIEW_TAB_INDEX:
                        if (lv_Schedule.Items.Count > 0)
                        {
                            lv_Schedule.Items[0].Selected = true;
                        }
                        else
                        {
                            NullSelected();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            EnableControl(false);
            bt_Delete.Visible = false;
            bt_Modify.Visible = false;
            enablePrint(false);
        }
        /// <summary>
        /// Leaves edit mode without saving. The panel returns to view mode, actionState becomes
        /// NoAct, the hosting function is told editing ended, the main frame's patient is cleared,
        /// and the view-patient button is hidden.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            if (modifyAppointmentSelected != null)
                reshowAppointment(modifyAppointmentSelected.Tag as AppointmentEntity);
            modifyAppointmentSelected = null;
            EnableControl(false);
            if (actionState == ActionStates.Insert)
            {
                enablePrint(false);
            }

            actionState = ActionStates.NoAct;
            this.Function.endEdit();
            Module.Mainframe.setPatient(null);
            bntViewPatient.Visible = false;
        }

        private void cb_SearchDate_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Finds the selected appointment on the active tab for printing. It shows a message and
        /// returns null if nothing is selected, and returns null without a message if the patient
        /// cannot be loaded.
        /// </summary>
        private AppointmentEntity getAppointmentForPrint()
        {
            AppointmentEntity entity = null;
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case DAYVIEW_TAB_INDEX:
                    if (dayView_Schedule.SelectedAppointment != null)
                    {
                        entity = dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
                    }
                    else
                    {
                        break;
                    }
                    break;
                case LISTVIEW_TAB_INDEX:
                    if (lv_Schedule.SelectedItems.Count > 0)
                    {
                        entity = lv_Schedule.SelectedItems[0].Tag as AppointmentEntity;
                    }
                    break;
            }
            if (entity == null)
            {
                ExMessageBox.Show("Hãy lựa chọn cuộc hẹn cần in", "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            else
            {
                if (entity.Patient == null)
                {
                    entity.Patient = selectPatient(entity.PatientID);
                }
                if (entity.Patient == null)
                {
                    entity = null;
                }
            }
            return entity;
        }

        private void bt_PrintReport_Click(object sender, EventArgs e)
        {
            AppointmentEntity temp = getAppointmentForPrint();
            if (temp == null)
                return;
            printReport(temp);
        }
        /// <summary>
        /// Fills in a missing patient and doctor, then opens the report viewer modally. A failed
        /// lookup shows a message, but the viewer still opens.
        /// </summary>
        private void printReport(AppointmentEntity appointmentEntity)
        {
            
            if (appointmentEntity == null)
                return;
            AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
            try
            {
                if (appointmentEntity.Patient == null)
                {
                    appointmentEntity.Patient = bs.SelectPatientById(appointmentEntity.PatientID, false);
                }
                if (appointmentEntity.Doctor == null)
                {
                    appointmentEntity.Doctor = bs.SelectEmployeeByIdWithNoPicture(
                        appointmentEntity.DoctorID);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            ReportViewer frm = new ReportViewer();
            frm.Appointment = appointmentEntity;
            frm.ShowDialog();
        }

        /// <summary>
        /// Prints the calendar's selected appointment after reloading its patient and doctor from
        /// the service.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (this.dayView_Schedule.SelectedAppointment != null)
            {
                AppointmentEntity temp = this.dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
                if (temp != null)
                {
                    AbstractServiceFactory f = AbstractServiceFactory.getServiceFactory();
                    ISevicesLib.IBusinessServices bs = f.CreateBusinessServices();
                    try
                    {
                        temp.Patient = bs.SelectPatientById(temp.PatientID,
                            false);
                        temp.Doctor = bs.SelectEmployeeByIdWithNoPicture(temp.DoctorID);
                        ReportViewer form = new ReportViewer();
                        form.Appointment = temp;
                        form.ShowDialog();
                        
                    }
                    catch (CommonException ex)
                    {
                        ExMessageBox.Show(ExceptionTranslator.Translate(ex),
                            "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    catch (Exception ex)
                    {
                        ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Switching tabs ends any edit and shows the new tab's selection in the panel.
        /// </summary>
        private void tabControl_TimeSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl_TimeSheet.SelectedIndex)
            {
                case DAYVIEW_TAB_INDEX:
                    Tab_DayviewAppointmentActive();
                    break;
                case LISTVIEW_TAB_INDEX:
                    Tab_ListAppointmentActive();
                    break;
            }
        }

        void CancelDayViewTab()
        {
            this.Function.endEdit();
            actionState = ActionStates.NoAct;
            EnableControl(false);
            NullSelected();
        }
        void CancelListViewTab()
        {
            this.Function.endEdit();
            actionState = ActionStates.NoAct;
            EnableControl(false);
            NullSelected();
        }
        /// <summary>
        /// Carries the calendar selection over to the list by Id, then shows whichever row is
        /// selected.
        /// </summary>
        void Tab_ListAppointmentActive()
        {
            CancelDayViewTab();
            this.lv_Schedule.Enabled = true;
            AppointmentEntity entity = null;
            if (this.dayView_Schedule.SelectedAppointment != null)
            {
                AppointmentEntity temp = this.dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
                if (temp != null)
                {
                    for (int i = 0; i < lv_Schedule.Items.Count; i++)
                    {
                        entity = lv_Schedule.Items[i].Tag as AppointmentEntity;
                        if (entity == null)
                        {

                            continue;
                        }
                        if (entity.Id == temp.Id)
                        {
                            lv_Schedule.Items[i].Selected = true;
                            break;
                        }
                    }
                }
            }
            entity = null;
            if (lv_Schedule.SelectedItems.Count > 0)
            {
                entity = lv_Schedule.SelectedItems[0].Tag as AppointmentEntity;
            }
            SelectAppointment(entity);
        }
        /// <summary>
        /// Shows the calendar's selected appointment in the panel, or clears the panel if nothing
        /// is selected.
        /// </summary>
        void Tab_DayviewAppointmentActive()
        {
            CancelListViewTab();
            AppointmentEntity entity = null;
            if (this.dayView_Schedule.SelectedAppointment != null)
            {
                entity = dayView_Schedule.SelectedAppointment.Tag as AppointmentEntity;
            }
            SelectAppointment(entity);
        }

        private void label14_Click(object sender, EventArgs e)
        {
            
        }

        private void ComboBox_SelectIndexChanged(object sender, EventArgs e)
        {
            selectData();
        }
        /// <summary>
        /// Reloads for the current picker and combo settings: the calendar start from dtp_From (now
        /// if empty), DaysToShow from cbb_NumDisplay, then SearchAppointment. Does nothing while
        /// isLoading is set.
        /// </summary>
        void selectData()
        {
            
            try
            {
                if (isLoading)
                {
                    return;
                }
                this.dayView_Schedule.StartDate = this.dtp_From.Value == null ? DateTime.Now : this.dtp_From.Value.Value;
                SetToTimeValue();
                this.dayView_Schedule.Invalidate();
                int numday = 0;
                try
                {
                    // A non-numeric text leaves numday at 0.
                    numday = Convert.ToInt32(this.cbb_NumDisplay.Text.Trim());
                }
                catch { }
                this.dayView_Schedule.DaysToShow = numday;
                this.SearchAppointment();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Reacts to the patient combo. A NonObjectEntity with value 1 opens the search dialog, and
        /// the previous patient is restored if nothing is chosen. Any other selection is remembered
        /// as the previous one.
        /// </summary>
        private void cbb_Patient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbb_Patient.SelectedItem is NonObjectEntity)
            {
                NonObjectEntity temp = this.cbb_Patient.SelectedItem as NonObjectEntity;
                if (temp != null)
                {
                    switch (temp.Value)
                    {
                        case 0:
                            patientPrev = this.cbb_Patient.SelectedItem as PatientEntity;
                            break;
                        case 1:
                            bool isSearch = searchPatient();
                            if (!isSearch)
                            {
                                setPatient(patientPrev);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else
                patientPrev = this.cbb_Patient.SelectedItem as PatientEntity;
        }

        /// <summary>
        /// Same pattern as the patient combo, for the doctor filter. Choosing an entry also reloads
        /// through selectData.
        /// </summary>
        private void cbb_SearchDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbb_SearchDoctor.SelectedItem is NonObjectEntity)
            {
                NonObjectEntity temp = this.cbb_SearchDoctor.SelectedItem as NonObjectEntity;
                if (temp != null)
                {
                    switch (temp.Value)
                    {
                        case 0:
                            employeeSearchPrev = this.cbb_SearchDoctor.SelectedItem as EmployeeEntity;
                            selectData();
                            break;
                        case 1:
                            bool isSearch = searchEmployeeForSearch();
                            if (!isSearch)
                            {
                                setSearchEmployee(employeeSearchPrev);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                employeeSearchPrev = this.cbb_SearchDoctor.SelectedItem as EmployeeEntity;
                selectData();
            }
        }

        private void dtp_Date_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the expected dd-mm-yyyy format and puts focus back on the picker that raised the
        /// event. Senders of other types are ignored.
        /// </summary>
        private void InvalidDate_Format(object sender, EventArgs e)
        {
            ExControls.ExDateTimePicker dateControl = sender as ExControls.ExDateTimePicker;
            if (dateControl == null)
                return;
            ExMessageBox.Show("Đinh dạng ngày tháng không hợp lệ. Hãy nhập theo định dạng dd-mm-yyyy", "Thông báo");
            dateControl.Focus();

        }

        /// <summary>
        /// This overload has the double-valued signature, which fits the ValueChangedEvent binding
        /// on dtp_From in the designer. It reloads like the EventArgs version.
        /// </summary>
        private void ComboBox_SelectIndexChanged(object sender, double value)
        {
            selectData();
        }

        private void dtp_From_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// dtp_From triggers a reload on this event as well as on ValueChanged.
        /// </summary>
        private void dtp_From_DateValueChanged(object sender, EventArgs e)
        {
            selectData();
        }
        /// <summary>
        /// On the first paint only, widens the right panel by one pixel, invalidates it and
        /// restores the width, forcing one layout and redraw.
        /// </summary>
        private void TimetableManagerForm_Paint(object sender, PaintEventArgs e)
        {
            if (this.bFirstLoad)
            {
                this.bFirstLoad = false;
                this.pnContentRight.Size = new Size(this.pnContentRight.Width + 1, this.pnContentRight.Height);
                this.pnContentRight.Invalidate();
                this.pnContentRight.Size = new Size(this.pnContentRight.Width - 1, this.pnContentRight.Height);
            }
        }

        private void cbb_Patient_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Opens the detail form for the selected patient, or asks the user to choose one.
        /// </summary>
        private void bntViewPatient_Click(object sender, EventArgs e)
        {
            PatientEntity patientEntity = this.cbb_Patient.SelectedItem as PatientEntity;
            if (patientEntity != null)
            {
                DetailPatientForm form = new DetailPatientForm(patientEntity);
                form.ShowDialog();

            }
            else
                ExMessageBox.Show("Bạn phải chọn bệnh nhân cần xem", "Thông báo");
        }

        private void bntViewPatient_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns on the list-page date filter for this reload and all later ones, then reloads.
        /// </summary>
        private void bt_SearchList_Click(object sender, EventArgs e)
        {
            isPressSearchList = true;
            selectData();
        }


    }
}
