using Entities;

namespace ExamineManager.Commons.Data
{
    /// <summary>
    /// Save delegate
    /// </summary>
    /// <param name="list">list of add appointment</param>
    /// <param name="date">current date</param>
    public delegate void SaveAppointmentDelegate(System.Collections.Generic.IList<AppointmentEntity> list, System.DateTime date);
}
