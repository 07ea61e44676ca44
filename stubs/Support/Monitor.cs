// Stand-in for the clinic's change monitor (Monitors): the server raises these events after each
// insert, update and delete of an appointment, so every open form hears of every client's change.
namespace Monitors
{
    public static class Monitor
    {
        public static event Handlers.ChangeEntityEventHandler OnInsertAppointment;
        public static event Handlers.ChangeEntityEventHandler OnUpdateAppointment;
        public static event Handlers.ChangeEntityEventHandler OnDeleteAppointment;

        public static void RaiseInsertAppointment(object entity)
        {
            Raise(OnInsertAppointment, entity);
        }

        public static void RaiseUpdateAppointment(object entity)
        {
            Raise(OnUpdateAppointment, entity);
        }

        public static void RaiseDeleteAppointment(object entity)
        {
            Raise(OnDeleteAppointment, entity);
        }

        static void Raise(Handlers.ChangeEntityEventHandler handler, object entity)
        {
            if (handler != null)
                handler(new Events.DataChangedEvent(entity));
        }
    }
}

namespace Monitors.Handlers
{
    public delegate void ChangeEntityEventHandler(Events.DataChangedEvent e);
}

namespace Monitors.Events
{
    public class DataChangedEvent
    {
        public DataChangedEvent(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; private set; }
    }
}
