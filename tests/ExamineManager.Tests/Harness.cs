/*
 * Drives the appointment module from xUnit tests on one dedicated STA thread, which runs a message
 * loop for the rest of the test process. A Session builds a fresh in-memory server from the data
 * file, installs it as the factory's server and clears the monitor's static event subscribers. It
 * then opens the host window and waits until the shown form has finished loading. Tests reach
 * private fields and methods by reflection through Field, Get and Call, and they press buttons
 * only when a user could. Answers to modal dialogs are set up before the click that opens them.
 * OnUi runs every body on the UI thread, rethrows its exception with the original stack, and turns
 * a thirty-second hang into a failure that names the open dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Host;
using ISevicesLib;
using ISevicesLib.Factories;

namespace ExamineManager.Tests
{
    /// <summary>
    /// Runs each test on one UI thread, in a fresh host window over a fresh server; answers modal
    /// dialogs as a user would.
    /// </summary>
    public class Session : IDisposable
    {
        /// <summary>
        /// With these flags, lookups find private and static members as well as public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// This field is static, so the UI thread starts once, when Session is first used, and
        /// every session in the run shares it. The control only serves as an Invoke target whose
        /// handle belongs to that thread.
        /// </summary>
        static readonly Control invoker = StartUiThread();

        public MemoryBusinessServices Server { get; private set; }
        public MainWindow Window { get; private set; }

        /// <summary>args as the host's command line: [userId [patientId]].</summary>
        public Session(params string[] args)
        {
            // The window and its controls must be created on the thread that pumps their messages.
            OnUi(delegate
            {
                Server = new MemoryBusinessServices(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MemoryBusinessServices.DataFileName));
                // The server has to be installed before the window is built, because MainWindow's
                // constructor asks the factory for its server. The factory creates a server only
                // while its field is null, so without this a later session would reuse the first
                // test's data.
                UseServer(Server);
                // Monitor's events are static and outlive a window, so handlers of forms from
                // earlier sessions would otherwise still hear this session's changes. A field-like
                // event is stored in a private field of the same name, which is cleared here.
                foreach (string name in new[] { "OnInsertAppointment", "OnUpdateAppointment", "OnDeleteAppointment" })
                    typeof(Monitors.Monitor).GetField(name, Any).SetValue(null, null);
                Window = new MainWindow(args);
                Window.Show();
                // Show runs OnLoad, which activates the schedule function. The isLoading flag is
                // then polled while messages are pumped, so that posted worker callbacks can
                // arrive.
                WaitUntil(() => !Loading(Form));
            });
        }

        public static void UseServer(IBusinessServices server)
        {
            // This overwrites the static field that CreateBusinessServices checks for null, so
            // each later factory call returns the given server. Tests use it to switch to a
            // failing server in the middle of a session.
            typeof(AbstractServiceFactory).GetField("services", Any).SetValue(null, server);
        }

        /// <summary>The form shown in the module's place holder.</summary>
        public BaseForm Form
        {
            // Single throws when no form or more than one form in the container is visible, and
            // the test sees that as a failure.
            get { return Window.Controls.OfType<FormPlaceHolder>().Single().FormContainer.OfType<BaseForm>().Single(f => f.Visible); }
        }

        public static bool Loading(BaseForm form)
        {
            return (bool)Field(form, "isLoading");
        }

        public static object Field(object owner, string name)
        {
            // The loop walks up the base types because GetField does not return private fields
            // declared in a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any);
                if (field != null)
                    return field.GetValue(owner);
            }
            // A field that no type in the chain declares fails the test with its name.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public T Get<T>(string name)
        {
            return (T)Field(Form, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // The method is found by name and parameter count only, so overloads with the same
            // count are not told apart. An exception from the method arrives wrapped in
            // TargetInvocationException, which OnUi unwraps.
            return owner.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>Presses a button of the shown form, as a user can: only when it is shown and enabled.</summary>
        public void Click(string button)
        {
            Button control = Get<Button>(button);
            // A hidden or disabled button fails the test with its name, rather than letting the
            // test press what a user could not.
            Xunit.Assert.True(control.Visible && control.Enabled, button + " cannot be pressed");
            control.PerformClick();
        }

        /// <summary>The text of each row of the list tab.</summary>
        public List<string> Rows()
        {
            // Each row's subitem texts are joined with " | ", so tests can match on any column or
            // split the row back apart.
            return Get<ListView>("lv_Schedule").Items.Cast<ListViewItem>()
                .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        public void SelectRow(Func<string, bool> which)
        {
            // The list tab is switched to first, and First throws when no row matches.
            Get<TabControl>("tabControl_TimeSheet").SelectedIndex = 1;
            ListView list = Get<ListView>("lv_Schedule");
            list.Items.Cast<ListViewItem>().First(i => which(string.Join(" | ",
                i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))).Selected = true;
        }

        /// <summary>Chooses a patient in the patient search dialog, filtered by the given text.</summary>
        public void ChoosePatient(string filter)
        {
            // The answer must be registered before the click, because the click opens a modal
            // dialog and does not return until that dialog closes.
            OnNextDialog((dialog, title) =>
            {
                Find<TextBox>(dialog, t => t.Name == "tb_Search").Text = filter;
                // The first row left in the list is taken, so the filter has to put the wanted
                // patient first.
                Find<ListView>(dialog, l => true).Items[0].Selected = true;
                Press(dialog, "Đồng ý");
            });
            Click("bt_PatientSearch");
        }

        /// <summary>
        /// Deals with the next modal dialog when it opens: 'act' gets the dialog and the text it
        /// shows (a message box's message, or the dialog's title).
        /// </summary>
        public static void OnNextDialog(Action<Form, string> act)
        {
            // A Windows Forms timer ticks on the UI thread even while a modal dialog runs its own
            // loop, which lets the answer get in while the test code is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last visible modal form counts as the newest dialog. Ticks keep finding
                // nothing until it opens, and then the timer stops, so each call answers only one
                // dialog.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                // A dialog type that has a msgbox_text field passes that field's value; any other
                // dialog passes its title.
                FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
                act(dialog, message == null ? dialog.Text : (string)message.GetValue(dialog));
            };
            timer.Start();
        }

        /// <summary>Presses the given button of the next dialog, and keeps the text it showed.</summary>
        public static List<string> Answer(string button)
        {
            List<string> shown = new List<string>();
            // The list is filled only when the dialog opens, so callers read it after the call
            // that showed the dialog has returned.
            OnNextDialog((dialog, text) => { shown.Add(text); Press(dialog, button); });
            return shown;
        }

        public static void Press(Control parent, string text)
        {
            // A missing button becomes a plain assertion failure instead of a
            // NullReferenceException.
            Button button = Find<Button>(parent, b => b.Text == text);
            Xunit.Assert.NotNull(button);
            button.PerformClick();
        }

        public static T Find<T>(Control parent, Func<T, bool> which) where T : Control
        {
            // The search is depth-first in Controls order: a match is returned before its own
            // children are searched, and the first match wins.
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && which(found))
                    return found;
                found = Find(child, which);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // The deadline is ten seconds away. DoEvents lets posted callbacks and paints run
            // between checks, because the waiting happens on the UI thread itself.
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Xunit.Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Lets the posted work (worker callbacks, paints) run.</summary>
        public static void Settle()
        {
            // This runs about 200 ms in total: twenty rounds of pumping and a 10 ms sleep, with no
            // condition to wait on.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs a test's body on the UI thread. A dialog that nobody answers fails the test with its
        /// text, after it is closed.
        /// </summary>
        public static void OnUi(Action body)
        {
            Exception error = null;
            // BeginInvoke is used so that this thread can time out; Invoke would block forever if
            // the body sat in an unanswered dialog.
            IAsyncResult done = invoker.BeginInvoke((MethodInvoker)delegate
            {
                try { body(); }
                catch (Exception e) { error = e is TargetInvocationException ? e.InnerException : e; }
            });
            // After thirty seconds the body is treated as stuck. Invoke still gets through because
            // a modal loop processes invoked messages, and each open modal form's text is read and
            // the form closed so that the body can return.
            if (!done.AsyncWaitHandle.WaitOne(30000))
            {
                List<string> open = new List<string>();
                invoker.Invoke((MethodInvoker)delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
                        open.Add(message == null ? dialog.Text : (string)message.GetValue(dialog));
                        dialog.Close();
                    }
                });
                // This waits without a limit, so the shared UI thread is free before the next test
                // starts.
                done.AsyncWaitHandle.WaitOne();
                throw new TimeoutException("unanswered dialog: " + string.Join(", ", open));
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public void Dispose()
        {
            // The window is closed and disposed on the thread that created it.
            OnUi(delegate { Window.Close(); Window.Dispose(); });
        }

        static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // The control is created on the new thread, so BeginInvoke on it runs work there.
                // Reading Handle forces the handle to exist before the caller is released.
                // Application.Run with no form then pumps messages for as long as the thread
                // lives.
                control = new Control();
                control.CreateControl();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            // Windows Forms and its dialogs need an STA thread, and the thread is a background
            // thread so that it does not keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // The first caller blocks here until the control's handle exists.
            ready.WaitOne();
            return control;
        }
    }
}
