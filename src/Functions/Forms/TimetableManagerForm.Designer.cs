namespace ExamineManager.Functions.Forms
{
    partial class TimetableManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Calendar.DrawTool drawTool1 = new Calendar.DrawTool();
            this.dayView_Schedule = new Calendar.DayView();
            this.mn_TimeTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mn_item_Examine_Complete = new System.Windows.Forms.ToolStripMenuItem();
            this.mn_item_Not_Complete = new System.Windows.Forms.ToolStripMenuItem();
            this.mn_item_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.cbb_StateAppointmentContent = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Info = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl_TimeSheet = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtp_From = new ExControls.ExDateTimePicker();
            this.lb_OverTime = new System.Windows.Forms.Label();
            this.lb_NotPerform = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lb_Perform = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbb_NumDisplay = new System.Windows.Forms.ComboBox();
            this.trackBar_Zoom = new System.Windows.Forms.TrackBar();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_SearchList = new System.Windows.Forms.Button();
            this.dtp_toDate = new ExControls.ExDateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dtp_fromDate = new ExControls.ExDateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.lv_Schedule = new ListViewSorter.ExListViewSorter();
            this.txtMaBN = new System.Windows.Forms.ColumnHeader();
            this.txtHoTenBN = new System.Windows.Forms.ColumnHeader();
            this.txtDienThoaiBN = new System.Windows.Forms.ColumnHeader();
            this.txtBSHen = new System.Windows.Forms.ColumnHeader();
            this.txtNoiDung = new System.Windows.Forms.ColumnHeader();
            this.txtThoiGian = new System.Windows.Forms.ColumnHeader();
            this.txtNgayHen = new System.Windows.Forms.ColumnHeader();
            this.pnContentRight = new PanelControl.Controls.Windows.HeaderPanel();
            this.bntViewPatient = new System.Windows.Forms.Button();
            this.cbb_Patient = new ExControls.ExComboBox();
            this.cbb_Employee = new ExControls.ExComboBox();
            this.dtp_Date = new ExControls.ExDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_EndDomain = new System.Windows.Forms.DomainUpDown();
            this.nud_EndMin = new System.Windows.Forms.NumericUpDown();
            this.nud_StartDomain = new System.Windows.Forms.DomainUpDown();
            this.nud_EndHour = new System.Windows.Forms.NumericUpDown();
            this.nud_StartMin = new System.Windows.Forms.NumericUpDown();
            this.nud_StartHour = new System.Windows.Forms.NumericUpDown();
            this.bt_PrintReport = new System.Windows.Forms.Button();
            this.bt_PatientSearch = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Create = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_StateExamination = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbb_SearchDoctor = new ExControls.ExComboBox();
            this.mn_TimeTable.SuspendLayout();
            this.tabControl_TimeSheet.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Zoom)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnContentRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartHour)).BeginInit();
            this.SuspendLayout();
            // 
            // dayView_Schedule
            // 
            drawTool1.DayView = this.dayView_Schedule;
            this.dayView_Schedule.ActiveTool = drawTool1;
            this.dayView_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dayView_Schedule.DaysToShow = 7;
            this.dayView_Schedule.EditAble = false;
            this.dayView_Schedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dayView_Schedule.Location = new System.Drawing.Point(3, 3);
            this.dayView_Schedule.Name = "dayView_Schedule";
            this.dayView_Schedule.ReadOnly = true;
            this.dayView_Schedule.SelectionEnd = new System.DateTime(((long)(0)));
            this.dayView_Schedule.SelectionStart = new System.DateTime(((long)(0)));
            this.dayView_Schedule.Size = new System.Drawing.Size(729, 395);
            this.dayView_Schedule.StartDate = new System.DateTime(((long)(0)));
            this.dayView_Schedule.TabIndex = 0;
            this.dayView_Schedule.Text = "dayView1";
            this.dayView_Schedule.SelectionChanged += new System.EventHandler(this.dayView_Schedule_SelectionChanged);
            this.dayView_Schedule.ResolveAppointments += new Calendar.ResolveAppointmentsEventHandler(this.dayView_Schedule_ResolveAppointments);
            // 
            // mn_TimeTable
            // 
            this.mn_TimeTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mn_item_Examine_Complete,
            this.mn_item_Not_Complete,
            this.mn_item_Cancel});
            this.mn_TimeTable.Name = "mn_TimeTable";
            this.mn_TimeTable.Size = new System.Drawing.Size(140, 70);
            // 
            // mn_item_Examine_Complete
            // 
            this.mn_item_Examine_Complete.Checked = true;
            this.mn_item_Examine_Complete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mn_item_Examine_Complete.Name = "mn_item_Examine_Complete";
            this.mn_item_Examine_Complete.Size = new System.Drawing.Size(139, 22);
            this.mn_item_Examine_Complete.Text = "Đã khám";
            // 
            // mn_item_Not_Complete
            // 
            this.mn_item_Not_Complete.Name = "mn_item_Not_Complete";
            this.mn_item_Not_Complete.Size = new System.Drawing.Size(139, 22);
            this.mn_item_Not_Complete.Text = "Chưa khám";
            // 
            // mn_item_Cancel
            // 
            this.mn_item_Cancel.Name = "mn_item_Cancel";
            this.mn_item_Cancel.Size = new System.Drawing.Size(139, 22);
            this.mn_item_Cancel.Text = "Hủy bỏ";
            // 
            // cbb_StateAppointmentContent
            // 
            this.cbb_StateAppointmentContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbb_StateAppointmentContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_StateAppointmentContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbb_StateAppointmentContent.FormattingEnabled = true;
            this.cbb_StateAppointmentContent.Items.AddRange(new object[] {
            "Bệnh nhân đã đến",
            "Bệnh nhân lỡ hẹn",
            "Bệnh nhân không đến"});
            this.cbb_StateAppointmentContent.Location = new System.Drawing.Point(69, 226);
            this.cbb_StateAppointmentContent.Name = "cbb_StateAppointmentContent";
            this.cbb_StateAppointmentContent.Size = new System.Drawing.Size(138, 21);
            this.cbb_StateAppointmentContent.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(4, 207);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Trạng thái cuộc hẹn";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Bác sỹ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Bệnh nhân";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 252);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Nội dung";
            // 
            // txt_Info
            // 
            this.txt_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Info.Location = new System.Drawing.Point(9, 268);
            this.txt_Info.Multiline = true;
            this.txt_Info.Name = "txt_Info";
            this.txt_Info.Size = new System.Drawing.Size(198, 58);
            this.txt_Info.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Thời gian cuộc hẹn";
            // 
            // tabControl_TimeSheet
            // 
            this.tabControl_TimeSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_TimeSheet.Controls.Add(this.tabPage1);
            this.tabControl_TimeSheet.Controls.Add(this.tabPage3);
            this.tabControl_TimeSheet.Location = new System.Drawing.Point(3, 39);
            this.tabControl_TimeSheet.Name = "tabControl_TimeSheet";
            this.tabControl_TimeSheet.SelectedIndex = 0;
            this.tabControl_TimeSheet.Size = new System.Drawing.Size(746, 481);
            this.tabControl_TimeSheet.TabIndex = 3;
            this.tabControl_TimeSheet.SelectedIndexChanged += new System.EventHandler(this.tabControl_TimeSheet_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.dtp_From);
            this.tabPage1.Controls.Add(this.lb_OverTime);
            this.tabPage1.Controls.Add(this.lb_NotPerform);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lb_Perform);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cbb_NumDisplay);
            this.tabPage1.Controls.Add(this.dayView_Schedule);
            this.tabPage1.Controls.Add(this.trackBar_Zoom);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(738, 455);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Thời gian biểu";
            // 
            // dtp_From
            // 
            this.dtp_From.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtp_From.Location = new System.Drawing.Point(209, 431);
            this.dtp_From.Name = "dtp_From";
            this.dtp_From.Size = new System.Drawing.Size(93, 20);
            this.dtp_From.TabIndex = 2;
            this.dtp_From.Value = null;
            this.dtp_From.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.InvalidDate_Format);
            this.dtp_From.ValueChanged += new ExControls.ExDateTimePicker.ValueChangedEvent(this.ComboBox_SelectIndexChanged);
            this.dtp_From.TextChanged += new System.EventHandler(this.dtp_From_TextChanged);
            this.dtp_From.DateValueChanged += new System.EventHandler(this.dtp_From_DateValueChanged);
            // 
            // lb_OverTime
            // 
            this.lb_OverTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_OverTime.ForeColor = System.Drawing.Color.White;
            this.lb_OverTime.Location = new System.Drawing.Point(158, 401);
            this.lb_OverTime.Name = "lb_OverTime";
            this.lb_OverTime.Size = new System.Drawing.Size(79, 13);
            this.lb_OverTime.TabIndex = 47;
            this.lb_OverTime.Text = "Lỡ hẹn";
            this.lb_OverTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_NotPerform
            // 
            this.lb_NotPerform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_NotPerform.Location = new System.Drawing.Point(79, 401);
            this.lb_NotPerform.Name = "lb_NotPerform";
            this.lb_NotPerform.Size = new System.Drawing.Size(79, 13);
            this.lb_NotPerform.TabIndex = 47;
            this.lb_NotPerform.Text = "Chưa thực hiện";
            this.lb_NotPerform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(157, 434);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 48;
            this.label13.Text = "Từ ngày";
            // 
            // lb_Perform
            // 
            this.lb_Perform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Perform.ForeColor = System.Drawing.Color.White;
            this.lb_Perform.Location = new System.Drawing.Point(0, 401);
            this.lb_Perform.Name = "lb_Perform";
            this.lb_Perform.Size = new System.Drawing.Size(79, 13);
            this.lb_Perform.TabIndex = 47;
            this.lb_Perform.Text = "Đã thực hiện";
            this.lb_Perform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(402, 407);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "Thu phóng";
            // 
            // cbb_NumDisplay
            // 
            this.cbb_NumDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbb_NumDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_NumDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbb_NumDisplay.FormattingEnabled = true;
            this.cbb_NumDisplay.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cbb_NumDisplay.Location = new System.Drawing.Point(92, 431);
            this.cbb_NumDisplay.Name = "cbb_NumDisplay";
            this.cbb_NumDisplay.Size = new System.Drawing.Size(59, 21);
            this.cbb_NumDisplay.TabIndex = 1;
            this.cbb_NumDisplay.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectIndexChanged);
            // 
            // trackBar_Zoom
            // 
            this.trackBar_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_Zoom.Location = new System.Drawing.Point(467, 407);
            this.trackBar_Zoom.Maximum = 80;
            this.trackBar_Zoom.Minimum = 10;
            this.trackBar_Zoom.Name = "trackBar_Zoom";
            this.trackBar_Zoom.Size = new System.Drawing.Size(265, 45);
            this.trackBar_Zoom.TabIndex = 3;
            this.trackBar_Zoom.Value = 18;
            this.trackBar_Zoom.Scroll += new System.EventHandler(this.trackBar_Zoom_Scroll);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 434);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 13);
            this.label14.TabIndex = 50;
            this.label14.Text = "Số ngày hiển thị";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.lv_Schedule);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(738, 455);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Danh sách cuộc hẹn";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.bt_SearchList);
            this.groupBox1.Controls.Add(this.dtp_toDate);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.dtp_fromDate);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(729, 53);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm cuộc hẹn";
            // 
            // bt_SearchList
            // 
            this.bt_SearchList.Image = global::ExamineManager.Properties.Resources.Zoom_16x16;
            this.bt_SearchList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SearchList.Location = new System.Drawing.Point(356, 17);
            this.bt_SearchList.Name = "bt_SearchList";
            this.bt_SearchList.Size = new System.Drawing.Size(102, 23);
            this.bt_SearchList.TabIndex = 6;
            this.bt_SearchList.Text = "Tìm kiếm";
            this.bt_SearchList.UseVisualStyleBackColor = true;
            this.bt_SearchList.Click += new System.EventHandler(this.bt_SearchList_Click);
            // 
            // dtp_toDate
            // 
            this.dtp_toDate.Location = new System.Drawing.Point(237, 18);
            this.dtp_toDate.Name = "dtp_toDate";
            this.dtp_toDate.Size = new System.Drawing.Size(96, 20);
            this.dtp_toDate.TabIndex = 1;
            this.dtp_toDate.Value = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(179, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Đến ngày";
            // 
            // dtp_fromDate
            // 
            this.dtp_fromDate.Location = new System.Drawing.Point(78, 18);
            this.dtp_fromDate.Name = "dtp_fromDate";
            this.dtp_fromDate.Size = new System.Drawing.Size(96, 20);
            this.dtp_fromDate.TabIndex = 0;
            this.dtp_fromDate.Value = null;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(29, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Từ ngày";
            // 
            // lv_Schedule
            // 
            this.lv_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Schedule.AutoArrange = false;
            this.lv_Schedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.txtMaBN,
            this.txtHoTenBN,
            this.txtDienThoaiBN,
            this.txtBSHen,
            this.txtNoiDung,
            this.txtThoiGian,
            this.txtNgayHen});
            this.lv_Schedule.FullRowSelect = true;
            this.lv_Schedule.GridLines = true;
            this.lv_Schedule.HideSelection = false;
            this.lv_Schedule.Location = new System.Drawing.Point(0, 63);
            this.lv_Schedule.MultiSelect = false;
            this.lv_Schedule.Name = "lv_Schedule";
            this.lv_Schedule.Size = new System.Drawing.Size(736, 396);
            this.lv_Schedule.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Schedule.TabIndex = 0;
            this.lv_Schedule.UseCompatibleStateImageBehavior = false;
            this.lv_Schedule.View = System.Windows.Forms.View.Details;
            this.lv_Schedule.SelectedIndexChanged += new System.EventHandler(this.lv_Schedule_SelectedIndexChanged);
            // 
            // txtMaBN
            // 
            this.txtMaBN.Text = "Mã BN";
            this.txtMaBN.Width = 84;
            // 
            // txtHoTenBN
            // 
            this.txtHoTenBN.Text = "Họ tên bệnh nhân";
            this.txtHoTenBN.Width = 120;
            // 
            // txtDienThoaiBN
            // 
            this.txtDienThoaiBN.Text = "Điện thoại";
            this.txtDienThoaiBN.Width = 100;
            // 
            // txtBSHen
            // 
            this.txtBSHen.Text = "Bác sỹ hẹn khám";
            this.txtBSHen.Width = 120;
            // 
            // txtNoiDung
            // 
            this.txtNoiDung.Text = "Nội dung cuộc hẹn";
            this.txtNoiDung.Width = 290;
            // 
            // txtThoiGian
            // 
            this.txtThoiGian.Text = "Thời gian";
            this.txtThoiGian.Width = 125;
            // 
            // txtNgayHen
            // 
            this.txtNgayHen.Text = "Ngày hẹn";
            this.txtNgayHen.Width = 80;
            // 
            // pnContentRight
            // 
            this.pnContentRight.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnContentRight.BorderStyle = PanelControl.Controls.BorderStyles.Single;
            this.pnContentRight.CaptionBeginColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnContentRight.CaptionEndColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnContentRight.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnContentRight.CaptionHeight = 25;
            this.pnContentRight.CaptionPosition = PanelControl.Controls.CaptionPositions.Top;
            this.pnContentRight.CaptionText = "Nội dung cuộc hẹn";
            this.pnContentRight.CaptionVisible = false;
            this.pnContentRight.Controls.Add(this.bntViewPatient);
            this.pnContentRight.Controls.Add(this.cbb_Patient);
            this.pnContentRight.Controls.Add(this.cbb_Employee);
            this.pnContentRight.Controls.Add(this.dtp_Date);
            this.pnContentRight.Controls.Add(this.label3);
            this.pnContentRight.Controls.Add(this.nud_EndDomain);
            this.pnContentRight.Controls.Add(this.nud_EndMin);
            this.pnContentRight.Controls.Add(this.nud_StartDomain);
            this.pnContentRight.Controls.Add(this.nud_EndHour);
            this.pnContentRight.Controls.Add(this.nud_StartMin);
            this.pnContentRight.Controls.Add(this.nud_StartHour);
            this.pnContentRight.Controls.Add(this.bt_PrintReport);
            this.pnContentRight.Controls.Add(this.bt_PatientSearch);
            this.pnContentRight.Controls.Add(this.cbb_StateAppointmentContent);
            this.pnContentRight.Controls.Add(this.bt_Cancel);
            this.pnContentRight.Controls.Add(this.bt_Modify);
            this.pnContentRight.Controls.Add(this.label10);
            this.pnContentRight.Controls.Add(this.bt_Create);
            this.pnContentRight.Controls.Add(this.label11);
            this.pnContentRight.Controls.Add(this.bt_Save);
            this.pnContentRight.Controls.Add(this.bt_Delete);
            this.pnContentRight.Controls.Add(this.label2);
            this.pnContentRight.Controls.Add(this.txt_Info);
            this.pnContentRight.Controls.Add(this.label7);
            this.pnContentRight.Controls.Add(this.label20);
            this.pnContentRight.Controls.Add(this.label21);
            this.pnContentRight.Controls.Add(this.label16);
            this.pnContentRight.Controls.Add(this.label5);
            this.pnContentRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnContentRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnContentRight.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pnContentRight.GradientEnd = System.Drawing.Color.WhiteSmoke;
            this.pnContentRight.GradientStart = System.Drawing.Color.WhiteSmoke;
            this.pnContentRight.Location = new System.Drawing.Point(762, 0);
            this.pnContentRight.Name = "pnContentRight";
            this.pnContentRight.PanelIcon = null;
            this.pnContentRight.PanelIconVisible = true;
            this.pnContentRight.Size = new System.Drawing.Size(214, 523);
            this.pnContentRight.TabIndex = 4;
            this.pnContentRight.TextAntialias = true;
            // 
            // bntViewPatient
            // 
            this.bntViewPatient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntViewPatient.Location = new System.Drawing.Point(69, 70);
            this.bntViewPatient.Name = "bntViewPatient";
            this.bntViewPatient.Size = new System.Drawing.Size(138, 23);
            this.bntViewPatient.TabIndex = 25;
            this.bntViewPatient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntViewPatient.UseVisualStyleBackColor = true;
            this.bntViewPatient.Visible = false;
            this.bntViewPatient.Click += new System.EventHandler(this.bntViewPatient_Click);
            this.bntViewPatient.MouseHover += new System.EventHandler(this.bntViewPatient_MouseHover);
            // 
            // cbb_Patient
            // 
            this.cbb_Patient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Patient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbb_Patient.FormattingEnabled = true;
            this.cbb_Patient.Location = new System.Drawing.Point(69, 72);
            this.cbb_Patient.Name = "cbb_Patient";
            this.cbb_Patient.ReadOnly = true;
            this.cbb_Patient.Size = new System.Drawing.Size(105, 21);
            this.cbb_Patient.TabIndex = 22;
            this.cbb_Patient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cbb_Patient_MouseDoubleClick);
            // 
            // cbb_Employee
            // 
            this.cbb_Employee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Employee.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbb_Employee.FormattingEnabled = true;
            this.cbb_Employee.Location = new System.Drawing.Point(69, 40);
            this.cbb_Employee.Name = "cbb_Employee";
            this.cbb_Employee.ReadOnly = false;
            this.cbb_Employee.Size = new System.Drawing.Size(138, 21);
            this.cbb_Employee.TabIndex = 20;
            // 
            // dtp_Date
            // 
            this.dtp_Date.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Date.Location = new System.Drawing.Point(69, 180);
            this.dtp_Date.Name = "dtp_Date";
            this.dtp_Date.Size = new System.Drawing.Size(93, 21);
            this.dtp_Date.TabIndex = 8;
            this.dtp_Date.Value = null;
            this.dtp_Date.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.InvalidDate_Format);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Nội dung cuộc hẹn";
            // 
            // nud_EndDomain
            // 
            this.nud_EndDomain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_EndDomain.Items.Add("Sáng");
            this.nud_EndDomain.Items.Add("Chiều");
            this.nud_EndDomain.Location = new System.Drawing.Point(155, 154);
            this.nud_EndDomain.Name = "nud_EndDomain";
            this.nud_EndDomain.Size = new System.Drawing.Size(52, 21);
            this.nud_EndDomain.TabIndex = 7;
            this.nud_EndDomain.Text = "domainUpDown1";
            // 
            // nud_EndMin
            // 
            this.nud_EndMin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_EndMin.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_EndMin.Location = new System.Drawing.Point(112, 154);
            this.nud_EndMin.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_EndMin.Name = "nud_EndMin";
            this.nud_EndMin.Size = new System.Drawing.Size(36, 21);
            this.nud_EndMin.TabIndex = 6;
            // 
            // nud_StartDomain
            // 
            this.nud_StartDomain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_StartDomain.Items.Add("Sáng");
            this.nud_StartDomain.Items.Add("Chiều");
            this.nud_StartDomain.Location = new System.Drawing.Point(155, 123);
            this.nud_StartDomain.Name = "nud_StartDomain";
            this.nud_StartDomain.Size = new System.Drawing.Size(52, 21);
            this.nud_StartDomain.TabIndex = 4;
            this.nud_StartDomain.Text = "domainUpDown1";
            // 
            // nud_EndHour
            // 
            this.nud_EndHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_EndHour.Location = new System.Drawing.Point(69, 154);
            this.nud_EndHour.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_EndHour.Name = "nud_EndHour";
            this.nud_EndHour.Size = new System.Drawing.Size(37, 21);
            this.nud_EndHour.TabIndex = 5;
            this.nud_EndHour.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nud_StartMin
            // 
            this.nud_StartMin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_StartMin.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_StartMin.Location = new System.Drawing.Point(112, 123);
            this.nud_StartMin.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_StartMin.Name = "nud_StartMin";
            this.nud_StartMin.Size = new System.Drawing.Size(36, 21);
            this.nud_StartMin.TabIndex = 3;
            // 
            // nud_StartHour
            // 
            this.nud_StartHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_StartHour.Location = new System.Drawing.Point(69, 123);
            this.nud_StartHour.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_StartHour.Name = "nud_StartHour";
            this.nud_StartHour.Size = new System.Drawing.Size(37, 21);
            this.nud_StartHour.TabIndex = 2;
            this.nud_StartHour.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bt_PrintReport
            // 
            this.bt_PrintReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_PrintReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_PrintReport.Image = global::ExamineManager.Properties.Resources.Printer_16x16_2;
            this.bt_PrintReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_PrintReport.Location = new System.Drawing.Point(144, 361);
            this.bt_PrintReport.Name = "bt_PrintReport";
            this.bt_PrintReport.Size = new System.Drawing.Size(63, 23);
            this.bt_PrintReport.TabIndex = 18;
            this.bt_PrintReport.Text = "In ";
            this.bt_PrintReport.UseVisualStyleBackColor = true;
            this.bt_PrintReport.Click += new System.EventHandler(this.bt_PrintReport_Click);
            // 
            // bt_PatientSearch
            // 
            this.bt_PatientSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_PatientSearch.Location = new System.Drawing.Point(180, 70);
            this.bt_PatientSearch.Name = "bt_PatientSearch";
            this.bt_PatientSearch.Size = new System.Drawing.Size(28, 23);
            this.bt_PatientSearch.TabIndex = 3;
            this.bt_PatientSearch.Text = "...";
            this.bt_PatientSearch.UseVisualStyleBackColor = true;
            this.bt_PatientSearch.Click += new System.EventHandler(this.bt_PatientSearch_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cancel.Image = global::ExamineManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(144, 332);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 23);
            this.bt_Cancel.TabIndex = 17;
            this.bt_Cancel.Text = "Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Modify.Image = global::ExamineManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(76, 332);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(64, 23);
            this.bt_Modify.TabIndex = 14;
            this.bt_Modify.Text = "Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Create
            // 
            this.bt_Create.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Create.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Create.Image = global::ExamineManager.Properties.Resources.Add_16x16;
            this.bt_Create.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Create.Location = new System.Drawing.Point(9, 332);
            this.bt_Create.Name = "bt_Create";
            this.bt_Create.Size = new System.Drawing.Size(64, 23);
            this.bt_Create.TabIndex = 13;
            this.bt_Create.Text = "Tạo mới";
            this.bt_Create.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Create.UseVisualStyleBackColor = true;
            this.bt_Create.Click += new System.EventHandler(this.bt_Create_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Save.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save.Image = global::ExamineManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(76, 332);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(64, 23);
            this.bt_Save.TabIndex = 16;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Delete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Delete.Image = global::ExamineManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(144, 332);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(64, 23);
            this.bt_Delete.TabIndex = 15;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(6, 156);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(27, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Đến";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(6, 185);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 6;
            this.label21.Text = "Ngày hẹn";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 125);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Từ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(226, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Trạng thái";
            // 
            // cbb_StateExamination
            // 
            this.cbb_StateExamination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_StateExamination.FormattingEnabled = true;
            this.cbb_StateExamination.Location = new System.Drawing.Point(287, 15);
            this.cbb_StateExamination.Name = "cbb_StateExamination";
            this.cbb_StateExamination.Size = new System.Drawing.Size(181, 21);
            this.cbb_StateExamination.TabIndex = 2;
            this.cbb_StateExamination.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Bác sỹ";
            // 
            // cbb_SearchDoctor
            // 
            this.cbb_SearchDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_SearchDoctor.FormattingEnabled = true;
            this.cbb_SearchDoctor.Location = new System.Drawing.Point(65, 14);
            this.cbb_SearchDoctor.Name = "cbb_SearchDoctor";
            this.cbb_SearchDoctor.ReadOnly = false;
            this.cbb_SearchDoctor.Size = new System.Drawing.Size(138, 21);
            this.cbb_SearchDoctor.TabIndex = 25;
            this.cbb_SearchDoctor.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectIndexChanged);
            // 
            // TimetableManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.cbb_SearchDoctor);
            this.Controls.Add(this.pnContentRight);
            this.Controls.Add(this.tabControl_TimeSheet);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbb_StateExamination);
            this.Name = "TimetableManagerForm";
            this.Size = new System.Drawing.Size(976, 523);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimetableManagerForm_Paint);
            this.mn_TimeTable.ResumeLayout(false);
            this.tabControl_TimeSheet.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Zoom)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnContentRight.ResumeLayout(false);
            this.pnContentRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripMenuItem mn_item_Cancel;
        private System.Windows.Forms.ContextMenuStrip mn_TimeTable;
        private System.Windows.Forms.ToolStripMenuItem mn_item_Examine_Complete;
        private System.Windows.Forms.ToolStripMenuItem mn_item_Not_Complete;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage3;
        private ListViewSorter.ExListViewSorter lv_Schedule;
        private System.Windows.Forms.ColumnHeader txtThoiGian;
        private System.Windows.Forms.ColumnHeader txtMaBN;
        private System.Windows.Forms.ColumnHeader txtHoTenBN;
        private System.Windows.Forms.ColumnHeader txtBSHen;
        private System.Windows.Forms.ColumnHeader txtNoiDung;
        private System.Windows.Forms.ComboBox cbb_StateAppointmentContent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Info;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bt_Modify;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button bt_PatientSearch;
        private System.Windows.Forms.ColumnHeader txtNgayHen;
        private System.Windows.Forms.Label lb_OverTime;
        private System.Windows.Forms.Label lb_NotPerform;
        private System.Windows.Forms.Label lb_Perform;
        private System.Windows.Forms.ComboBox cbb_NumDisplay;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TrackBar trackBar_Zoom;
        private System.Windows.Forms.Button bt_Create;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_PrintReport;
        private Calendar.DayView dayView_Schedule;
        private System.Windows.Forms.TabControl tabControl_TimeSheet;
        protected PanelControl.Controls.Windows.HeaderPanel pnContentRight;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.ComboBox cbb_StateExamination;
        private System.Windows.Forms.NumericUpDown nud_StartHour;
        private System.Windows.Forms.DomainUpDown nud_EndDomain;
        private System.Windows.Forms.NumericUpDown nud_EndMin;
        private System.Windows.Forms.DomainUpDown nud_StartDomain;
        private System.Windows.Forms.NumericUpDown nud_EndHour;
        private System.Windows.Forms.NumericUpDown nud_StartMin;
        private System.Windows.Forms.Label label3;
        private ExControls.ExDateTimePicker dtp_From;
        private ExControls.ExDateTimePicker dtp_Date;
        protected ExControls.ExComboBox cbb_Patient;
        protected ExControls.ExComboBox cbb_SearchDoctor;
        protected ExControls.ExComboBox cbb_Employee;
        private System.Windows.Forms.Button bntViewPatient;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bt_SearchList;
        private ExControls.ExDateTimePicker dtp_toDate;
        private System.Windows.Forms.Label label17;
        private ExControls.ExDateTimePicker dtp_fromDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ColumnHeader txtDienThoaiBN;
    }
}
