// Stand-in for the clinic's main program: a plain window that signs in a user from the server's
// data (no password: a sign-in stand-in), keeps the current patient, and loads the ExamineManager
// module with its two functions, starting on the schedule (MD_07_01).
// Command line: Host.exe [userId [patientId]]; patientId sets the main program's current patient.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule;
using CommonVariables;
using Entities;
using ExamineManager;
using ExamineManager.Commons;
using ExamineManager.Functions;
using ISevicesLib;
using ISevicesLib.Factories;

namespace Host
{
    public class MainWindow : Form, IMainframe
    {
        readonly UserEntity user;
        PatientEntity patient;

        public MainWindow(string[] args)
        {
            MemoryBusinessServices server = (MemoryBusinessServices)AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            user = args.Length > 0
                ? server.SelectAllUsers().First(u => u.Id == int.Parse(args[0]))
                : server.SelectAllUsers().First();
            if (args.Length > 1)
                patient = server.SelectPatientById(int.Parse(args[1]), true);
            EnvironmentVars.setClinicInfo(server.SelectClinicInfo());

            FormPlaceHolder placeHolder = new FormPlaceHolder();
            placeHolder.Dock = DockStyle.Fill;
            Controls.Add(placeHolder);
            Module = new BaseModule(this, placeHolder, new TimetableManager(), new MyTimetableManager());
            Module.Init();
            ClientSize = new Size(1000, 600);
            Text = "Phòng khám";
        }

        public BaseModule Module { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Module.activeWithFunction(Constants.TIMETABLE_MANAGER_ID);
        }

        #region IMainframe
        public PatientEntity getPatient()
        {
            return patient;
        }

        public void setPatient(PatientEntity patient)
        {
            this.patient = patient;
        }

        public UserEntity getUser()
        {
            return user;
        }

        public void setCaptionWindow(string caption)
        {
            Text = caption;
        }
        #endregion

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow(args));
        }
    }
}
