using System.Collections.Generic;
using Entities;

namespace ExamineManager.Functions.Forms
{
    /// <summary>
    /// Edit state of a form.
    /// </summary>
    public enum ActionStates
    {
        /// <summary>
        /// First member, so value 0. An unassigned ActionStates field therefore defaults to NoAct,
        /// meaning no insert or update is pending.
        /// </summary>
        NoAct,
        Insert,
        Update
    }

    /// <summary>
    /// abstract event delegate for any form
    /// </summary>
    public delegate object NonParamWithResult();

    /// <summary>
    /// abstract event delegate for short result
    /// </summary>
    public delegate short NonParamWithShortResult();

    /// <summary>
    /// Load delegate
    /// </summary>
    /// <returns>list of load appointment</returns>
    public delegate IList<AppointmentEntity> LoadAppointmentDataDelegate();
}
