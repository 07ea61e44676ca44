// Stand-in for the clinic's business server (ISevicesLib): the members that ExamineManager calls,
// served from memory. The data is loaded from ServerData.xml; callers get copies, and each insert,
// update and delete of an appointment is announced through Monitors.Monitor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AppcationExceptions;
using Entities;

namespace ISevicesLib
{
    public interface IBusinessServices
    {
        IList<AppointmentEntity> SelectAppointmentByDate(DateTime from, DateTime to);
        void InsertAppointment(AppointmentEntity entity);
        void UpdateAppointment(AppointmentEntity entity);
        void UpdateAppointmentForFistLoad(AppointmentEntity entity);
        void DeleteAppointment(AppointmentEntity entity);
        PatientEntity SelectPatientById(int id, bool withInsurance);
        PatientEntity SelectPatientByIdWithNoPicture(int id);
        IList<PatientEntity> SelectAllPatientNoPicture();
        EmployeeEntity SelectEmployeeByIdWithNoPicture(int id);
        IList<EmployeeEntity> SelectEmployeeByGroupState(int groupState);
        IList<EmployeeEntity> SelectEmployeeByGroupStateWithNoPicture(int groupState);
    }

    public class MemoryBusinessServices : IBusinessServices
    {
        public const string DataFileName = "ServerData.xml";
        readonly object sync = new object();
        readonly List<AppointmentEntity> appointments = new List<AppointmentEntity>();
        readonly List<PatientEntity> patients = new List<PatientEntity>();
        readonly Dictionary<EmployeeEntity, int> employeeGroups = new Dictionary<EmployeeEntity, int>();
        readonly List<UserEntity> users = new List<UserEntity>();
        ClinicInfoEntity clinic;
        int lastAppointmentId;

        /// <summary>
        /// Loads the data file. Appointment days are counted from today, so the data always
        /// falls in the shown week.
        /// </summary>
        public MemoryBusinessServices(string dataFile)
        {
            XElement root = XDocument.Load(dataFile).Root;
            XElement c = root.Element("clinic");
            clinic = new ClinicInfoEntity
            {
                ClinicName = (string)c.Attribute("name"), Address = (string)c.Attribute("address"),
                PhoneNumber = (string)c.Attribute("phone"), Fax = (string)c.Attribute("fax"),
                Email = (string)c.Attribute("email"), WebSite = (string)c.Attribute("website"),
                Province = (string)c.Attribute("province")
            };
            foreach (XElement e in root.Elements("employee"))
                employeeGroups.Add(new EmployeeEntity
                {
                    Id = (int)e.Attribute("id"), FullName = (string)e.Attribute("fullName"),
                    EmployeeColor = Color.FromName((string)e.Attribute("color"))
                }, (int)e.Attribute("groupState"));
            foreach (XElement u in root.Elements("user"))
                users.Add(new UserEntity
                {
                    Id = (int)u.Attribute("id"), Employee = FindEmployee((int)u.Attribute("employee")),
                    Group = new GroupEntity { GroupName = (string)u.Attribute("groupName"), GroupState = (int)u.Attribute("groupState") }
                });
            foreach (XElement p in root.Elements("patient"))
                patients.Add(new PatientEntity
                {
                    Id = (int)p.Attribute("id"), Name = (string)p.Attribute("name"), FullName = (string)p.Attribute("fullName"),
                    Phone = (string)p.Attribute("phone"), MobiPhone = (string)p.Attribute("mobiPhone"),
                    Email = (string)p.Attribute("email"), Address = (string)p.Attribute("address"),
                    IdentityCard = (string)p.Attribute("identityCard"),
                    Birthday = p.Attribute("birthday") == null ? DateTime.MinValue
                        : DateTime.ParseExact((string)p.Attribute("birthday"), "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Sex = (int)p.Attribute("sex"),
                    InsuranceBranchEntity = new InsuranceBranchEntity { Insurance_Branch_Name = (string)p.Attribute("insuranceBranch") },
                    Number_Insurance = (string)p.Attribute("numberInsurance"),
                    Day = (string)p.Attribute("day"), Month = (string)p.Attribute("month"), Year = (string)p.Attribute("year")
                });
            foreach (XElement a in root.Elements("appointment"))
            {
                DateTime day = DateTime.Today.AddDays((int)a.Attribute("day"));
                appointments.Add(new AppointmentEntity
                {
                    Id = (int)a.Attribute("id"), PatientID = (int)a.Attribute("patient"), DoctorID = (int)a.Attribute("doctor"),
                    StartTime = day.Add(TimeSpan.Parse((string)a.Attribute("start"))),
                    EndTime = day.Add(TimeSpan.Parse((string)a.Attribute("end"))),
                    State = (short)(int)a.Attribute("state"), Content = (string)a.Attribute("content")
                });
            }
            lastAppointmentId = appointments.Count == 0 ? 0 : appointments.Max(a => a.Id);
        }

        public ClinicInfoEntity SelectClinicInfo()
        {
            return clinic;
        }

        public IList<UserEntity> SelectAllUsers()
        {
            return users;
        }

        #region Appointments
        /// <summary>Appointments whose start falls on a day from from's date to to's date.</summary>
        public IList<AppointmentEntity> SelectAppointmentByDate(DateTime from, DateTime to)
        {
            lock (sync)
                return appointments.Where(a => a.StartTime.Date >= from.Date && a.StartTime.Date <= to.Date)
                    .Select(a => a.Copy()).ToList();
        }

        public void InsertAppointment(AppointmentEntity entity)
        {
            AppointmentEntity stored = Stored(entity);
            lock (sync)
            {
                stored.Id = ++lastAppointmentId;
                appointments.Add(stored);
            }
            Monitors.Monitor.RaiseInsertAppointment(stored.Copy());
        }

        public void UpdateAppointment(AppointmentEntity entity)
        {
            Replace(entity);
            Monitors.Monitor.RaiseUpdateAppointment(Stored(entity));
        }

        /// <summary>
        /// The first load's marking of missed appointments: only the state and who set it are
        /// stored, and nothing is announced.
        /// </summary>
        public void UpdateAppointmentForFistLoad(AppointmentEntity entity)
        {
            lock (sync)
            {
                AppointmentEntity stored = FindAppointment(entity.Id);
                stored.State = entity.State;
                stored.PersonSetting = entity.PersonSetting;
            }
        }

        public void DeleteAppointment(AppointmentEntity entity)
        {
            lock (sync)
                appointments.Remove(FindAppointment(entity.Id));
            Monitors.Monitor.RaiseDeleteAppointment(Stored(entity));
        }

        /// <summary>A copy as the server keeps it: the patient and doctor by id only.</summary>
        static AppointmentEntity Stored(AppointmentEntity entity)
        {
            AppointmentEntity stored = entity.Copy();
            if (entity.Patient != null)
                stored.PatientID = entity.Patient.Id;
            if (entity.Doctor != null)
                stored.DoctorID = entity.Doctor.Id;
            stored.Patient = null;
            stored.Doctor = null;
            return stored;
        }

        void Replace(AppointmentEntity entity)
        {
            lock (sync)
                appointments[appointments.IndexOf(FindAppointment(entity.Id))] = Stored(entity);
        }

        AppointmentEntity FindAppointment(int id)
        {
            AppointmentEntity found = appointments.Find(a => a.Id == id);
            if (found == null)
                throw new CommonException("Không tìm thấy cuộc hẹn " + id);
            return found;
        }
        #endregion

        #region Patients and employees
        /// <summary>withInsurance: whether the patient's insurance branch is loaded too.</summary>
        public PatientEntity SelectPatientById(int id, bool withInsurance)
        {
            PatientEntity patient = patients.Find(p => p.Id == id);
            if (patient == null)
                throw new CommonException("Không tìm thấy bệnh nhân " + id);
            patient = patient.Copy();
            if (!withInsurance)
                patient.InsuranceBranchEntity = null;
            return patient;
        }

        public PatientEntity SelectPatientByIdWithNoPicture(int id)
        {
            return SelectPatientById(id, false);
        }

        public IList<PatientEntity> SelectAllPatientNoPicture()
        {
            return patients.Select(p => SelectPatientById(p.Id, false)).ToList();
        }

        /// <summary>Id 0 stands for no employee and gives null.</summary>
        public EmployeeEntity SelectEmployeeByIdWithNoPicture(int id)
        {
            if (id == 0)
                return null;
            EmployeeEntity employee = FindEmployee(id);
            if (employee == null)
                throw new CommonException("Không tìm thấy nhân viên " + id);
            return employee.Copy();
        }

        public IList<EmployeeEntity> SelectEmployeeByGroupState(int groupState)
        {
            return employeeGroups.Where(e => e.Value == groupState).Select(e => e.Key.Copy()).ToList();
        }

        public IList<EmployeeEntity> SelectEmployeeByGroupStateWithNoPicture(int groupState)
        {
            return SelectEmployeeByGroupState(groupState);
        }

        EmployeeEntity FindEmployee(int id)
        {
            return employeeGroups.Keys.FirstOrDefault(e => e.Id == id);
        }
        #endregion
    }
}

namespace ISevicesLib.Factories
{
    public class AbstractServiceFactory
    {
        static readonly AbstractServiceFactory factory = new AbstractServiceFactory();
        static IBusinessServices services;

        public static AbstractServiceFactory getServiceFactory()
        {
            return factory;
        }

        /// <summary>The one server of the process, loaded from the data file beside the program on first use.</summary>
        public IBusinessServices CreateBusinessServices()
        {
            if (services == null)
                services = new MemoryBusinessServices(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MemoryBusinessServices.DataFileName));
            return services;
        }
    }
}
