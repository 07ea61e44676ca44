/*
 * Hosts a module's function forms inside a panel, with two header buttons that start functions
 * MD_07_01 and MD_07_02 through the module. Init links each function to its button through the
 * function's Tag and subscribes to the module's activation events. The two handlers then mark the
 * tagged button active or inactive as functions change. Init uses Module, so Module must be
 * available when it runs. The license key is read from and written to the shared EnvironmentVars
 * object, not held by this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using DllProductCodeGenerator;

namespace ExamineManager
{
    public class FormPlaceHolder : BaseFormSpaceHolder
    {
        private System.Windows.Forms.Panel panel_FormHolder;
        private System.Windows.Forms.Label lb_FunctionTitle;
        private System.ComponentModel.IContainer components = null;
        private GenericCommandLink.CommandLink bt_ScheduleManager;
        private GenericCommandLink.CommandLink bt_MySchedule;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// The header panel and both buttons start hidden. After the two SetChildIndex calls, the
        /// header panel is in front of the panel that fills the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_FunctionTitle = new System.Windows.Forms.Label();
            this.panel_FormHolder = new System.Windows.Forms.Panel();
            this.bt_ScheduleManager = new GenericCommandLink.CommandLink();
            this.bt_MySchedule = new GenericCommandLink.CommandLink();
            this.headerPanel_FunctionButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel_FunctionButton
            // 
            this.headerPanel_FunctionButton.Controls.Add(this.bt_MySchedule);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_ScheduleManager);
            this.headerPanel_FunctionButton.Visible = false;
            // 
            // lb_FunctionTitle
            // 
            this.lb_FunctionTitle.AutoSize = true;
            this.lb_FunctionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_FunctionTitle.Location = new System.Drawing.Point(34, 7);
            this.lb_FunctionTitle.Name = "lb_FunctionTitle";
            this.lb_FunctionTitle.Size = new System.Drawing.Size(220, 16);
            this.lb_FunctionTitle.TabIndex = 0;
            this.lb_FunctionTitle.Text = "Module Name - Function Name";
            // 
            // panel_FormHolder
            // 
            this.panel_FormHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FormHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_FormHolder.Location = new System.Drawing.Point(0, 0);
            this.panel_FormHolder.Name = "panel_FormHolder";
            this.panel_FormHolder.Size = new System.Drawing.Size(858, 492);
            this.panel_FormHolder.TabIndex = 5;
            // 
            // bt_ScheduleManager
            // 
            this.bt_ScheduleManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_ScheduleManager.DescriptionText = "";
            this.bt_ScheduleManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ScheduleManager.HeaderText = "Lịch khám";
            this.bt_ScheduleManager.Image = global::ExamineManager.Properties.Resources.md_07_01_logo_on;
            this.bt_ScheduleManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_ScheduleManager.Location = new System.Drawing.Point(17, 5);
            this.bt_ScheduleManager.Name = "bt_ScheduleManager";
            this.bt_ScheduleManager.Size = new System.Drawing.Size(126, 30);
            this.bt_ScheduleManager.TabIndex = 1;
            this.bt_ScheduleManager.Visible = false;
            this.bt_ScheduleManager.Click += new System.EventHandler(this.bt_ScheduleManager_Click);
            // 
            // bt_MySchedule
            // 
            this.bt_MySchedule.BackColor = System.Drawing.Color.Transparent;
            this.bt_MySchedule.DescriptionText = "";
            this.bt_MySchedule.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_MySchedule.HeaderText = "Lịch cá nhân";
            this.bt_MySchedule.Image = global::ExamineManager.Properties.Resources.md_07_02_logo_on;
            this.bt_MySchedule.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_MySchedule.Location = new System.Drawing.Point(149, 5);
            this.bt_MySchedule.Name = "bt_MySchedule";
            this.bt_MySchedule.Size = new System.Drawing.Size(137, 30);
            this.bt_MySchedule.TabIndex = 1;
            this.bt_MySchedule.Visible = false;
            this.bt_MySchedule.Click += new System.EventHandler(this.bt_MySchedule_Click);
            // 
            // FormPlaceHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_FormHolder);
            this.Name = "FormPlaceHolder";
            this.Controls.SetChildIndex(this.panel_FormHolder, 0);
            this.Controls.SetChildIndex(this.headerPanel_FunctionButton, 0);
            this.headerPanel_FunctionButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public FormPlaceHolder()
        {
            InitializeComponent();
        }

        public override System.Windows.Forms.Control.ControlCollection FormContainer
        {
            // Every read recomputes both buttons' Enabled state before returning the holder
            // panel's controls. Forms that are added through this collection therefore go into
            // panel_FormHolder rather than onto the form itself.
            get { 
                //check license key to active module
                this.bt_ScheduleManager.Enabled = checFunctionInLicenseKey("MD_07_01");
                this.bt_MySchedule.Enabled = checFunctionInLicenseKey("MD_07_02");
                return panel_FormHolder.Controls; }
        }

        private void bt_MySchedule_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_07_02");
        }

        private void bt_ScheduleManager_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_07_01");
        }

        public DllProductCodeGenerator.ProductCode LicenseKey {
            get {
                // Both accessors go through EnvironmentVars.getEnvironmentVars, so a value set
                // here is visible to anything else that reads that object's LicenseKey.
                CommonVariables.EnvironmentVars evn = CommonVariables.EnvironmentVars.getEnvironmentVars();
                return evn.LicenseKey;
            }
            set {
                CommonVariables.EnvironmentVars evn = CommonVariables.EnvironmentVars.getEnvironmentVars();
                evn.LicenseKey = value;
            }
        }
        public DllProductCodeGenerator.ProductCode getLicenseKey()
        {
            return LicenseKey;
        }

        #region Override Abstract Class
        public override void Init()
        {
            //set only one tag is "GenericCommandLink.CommandLink" named "tag"
            this.Module.getFunctionWithId("MD_07_01").Tag = this.bt_ScheduleManager;
            this.Module.getFunctionWithId("MD_07_02").Tag = this.bt_MySchedule;
            this.Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction);
            this.Module.OnUnActiveFunction += new EventHandler(Module_OnUnActiveFunction);
        }

        #endregion

        public bool checFunctionInLicenseKey(string functionID)
        {
            // Returns true for any ID, so both buttons end up enabled whenever FormContainer is
            // read.
            return true;
        }
        void Module_OnUnActiveFunction(object sender, EventArgs e)
        {
            BaseImplementModule.Commons.Functions.AbsFunction function = (sender as BaseImplementModule.Commons.Functions.AbsFunction);
            // Events whose sender is not an AbsFunction, or whose function Tag is not a
            // CommandLink, are ignored.
            if (function == null) return;
            GenericCommandLink.CommandLink button = (function.Tag as GenericCommandLink.CommandLink);
            if (button == null) return;
            button.setActive(false);
        }

        void Module_OnActiveFunction(object sender, EventArgs e)
        {
            BaseImplementModule.Commons.Functions.AbsFunction function = (sender as BaseImplementModule.Commons.Functions.AbsFunction);
            if (function == null) return;
            GenericCommandLink.CommandLink button = (function.Tag as GenericCommandLink.CommandLink);
            if (button == null) return;
            button.setActive(true);
        }
    }
}
