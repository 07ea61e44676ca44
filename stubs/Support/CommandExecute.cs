// Stand-in for the clinic's worker library (Worker): runs a delegate off the UI thread and calls
// back on the thread that started it, with the result or the exception.
using System;
using System.Threading;

namespace Worker
{
    public static class CommandExecute
    {
        public static void Execute(Delegate command, Delegates.CallbackDelagate callback, object[] args)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                Events.CallbackEvent e = new Events.CallbackEvent();
                try
                {
                    e.Result = command.DynamicInvoke(args);
                    e.State = States.ExecuteStates.ComputeResultCompleted;
                }
                catch (Exception ex)
                {
                    // DynamicInvoke wraps the command's exception: InnerException is the cause.
                    e.Exception = ex;
                    e.State = States.ExecuteStates.ComputeResultError;
                }
                if (callback != null)
                    context.Post(delegate { callback(e); }, null);
            });
        }
    }
}

namespace Worker.Delegates
{
    public delegate void CallbackDelagate(Events.CallbackEvent e);
}

namespace Worker.Events
{
    public class CallbackEvent
    {
        public States.ExecuteStates State { get; set; }
        public object Result { get; set; }
        public Exception Exception { get; set; }
    }
}

namespace Worker.States
{
    public enum ExecuteStates
    {
        ComputeResultCompleted,
        ComputeResultError
    }
}
