// Stand-in for the clinic's entity library (Entities, Entities.Commons, CommonDBConstants):
// plain data classes with the members that ExamineManager uses. Combo boxes show ToString().
using System;
using System.Drawing;

namespace Entities
{
    public class AppointmentEntity
    {
        public int Id { get; set; }
        public string Content { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>1: not done, 2: done, 3: missed.</summary>
        public short State { get; set; }
        public PatientEntity Patient { get; set; }
        public int PatientID { get; set; }
        public EmployeeEntity Doctor { get; set; }
        public int DoctorID { get; set; }
        /// <summary>The employee who last saved the appointment.</summary>
        public EmployeeEntity PersonSetting { get; set; }

        public AppointmentEntity Copy()
        {
            AppointmentEntity copy = (AppointmentEntity)MemberwiseClone();
            copy.Patient = Patient == null ? null : Patient.Copy();
            copy.Doctor = Doctor == null ? null : Doctor.Copy();
            return copy;
        }
    }

    public class PatientEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Phone { get; set; }
        public string MobiPhone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string IdentityCard { get; set; }
        public DateTime Birthday { get; set; }
        /// <summary>0: female, 1: male.</summary>
        public int Sex { get; set; }
        public InsuranceBranchEntity InsuranceBranchEntity { get; set; }
        public string Number_Insurance { get; set; }
        /// <summary>Day, month and year of the insurance card's validity.</summary>
        public string Day { get; set; }
        public string Month { get; set; }
        public string Year { get; set; }

        public PatientEntity Copy()
        {
            return (PatientEntity)MemberwiseClone();
        }

        public override string ToString()
        {
            return FullName;
        }
    }

    public class EmployeeEntity
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public Color EmployeeColor { get; set; }

        public EmployeeEntity Copy()
        {
            return (EmployeeEntity)MemberwiseClone();
        }

        public override string ToString()
        {
            return FullName;
        }
    }

    public class GroupEntity
    {
        public string GroupName { get; set; }
        /// <summary>2 is the doctors' group.</summary>
        public int GroupState { get; set; }
    }

    public class UserEntity
    {
        public int Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public GroupEntity Group { get; set; }
    }

    public class ClinicInfoEntity
    {
        public Image Logo { get; set; }
        public string ClinicName { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
        public string Province { get; set; }
    }

    public class InsuranceBranchEntity
    {
        public string Insurance_Branch_Name { get; set; }
    }
}

namespace Entities.Commons
{
    /// <summary>A combo entry that is no entity: value 0 is the blank entry, 1 opens a search.</summary>
    public class NonObjectEntity
    {
        public NonObjectEntity(int value) : this(value, "") { }

        public NonObjectEntity(int value, string text)
        {
            Value = value;
            Text = text;
        }

        public int Value { get; private set; }
        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>Morning (0) or afternoon (1) in the 12-hour time controls.</summary>
    public class TimeDomainEntity
    {
        public TimeDomainEntity(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }

        public override string ToString()
        {
            return Value == 1 ? "Chiều" : "Sáng";
        }
    }

    public class AppointmentStateEntity
    {
        public AppointmentStateEntity(short value, string text)
        {
            Value = value;
            Text = text;
        }

        public short Value { get; private set; }
        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace CommonDBConstants
{
    public static class SystemConstants
    {
        public static readonly Color NOTPERFORM_COLOR = Color.LightSkyBlue;
        public static readonly Color PERFORM_COLOR = Color.LightGreen;
        public static readonly Color OVERTIME_COLOR = Color.IndianRed;
    }
}
