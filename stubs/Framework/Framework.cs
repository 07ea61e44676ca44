// Stand-in for the host framework of the clinic's main program (BaseImplementModule): a module
// holds its functions and a place holder; activating a function starts it, and the function shows
// its form in the place holder's FormContainer.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entities;

namespace BaseImplementModule
{
    /// <summary>What the main program's window offers to a module.</summary>
    public interface IMainframe
    {
        PatientEntity getPatient();
        void setPatient(PatientEntity patient);
        UserEntity getUser();
        void setCaptionWindow(string caption);
    }

    public class BaseModule
    {
        readonly List<Commons.Functions.AbsFunction> functions = new List<Commons.Functions.AbsFunction>();
        readonly Dictionary<Type, Commons.Forms.BaseForm> forms = new Dictionary<Type, Commons.Forms.BaseForm>();
        readonly Commons.Forms.BaseFormSpaceHolder placeHolder;
        Commons.Functions.AbsFunction activeFunction;

        public BaseModule(IMainframe mainframe, Commons.Forms.BaseFormSpaceHolder placeHolder,
            params Commons.Functions.AbsFunction[] moduleFunctions)
        {
            Mainframe = mainframe;
            this.placeHolder = placeHolder;
            functions.AddRange(moduleFunctions);
        }

        public event EventHandler OnActiveFunction;
        public event EventHandler OnUnActiveFunction;

        public IMainframe Mainframe { get; private set; }

        /// <summary>Joins the functions and the place holder to the module, then shows the buttons.</summary>
        public void Init()
        {
            foreach (Commons.Functions.AbsFunction function in functions)
                function.Join(this);
            placeHolder.Module = this;
            placeHolder.Init();
            placeHolder.ShowFunctionButtons(functions);
        }

        public Commons.Functions.AbsFunction getFunctionWithId(string functionId)
        {
            return functions.Find(f => f.FunctionID == functionId);
        }

        /// <summary>
        /// Leaves the active function (an edit in progress is reset) and starts the given one.
        /// </summary>
        public void activeWithFunction(string functionId)
        {
            Commons.Functions.AbsFunction function = getFunctionWithId(functionId);
            if (function == null)
                return;
            if (activeFunction != null)
            {
                if (activeFunction.IsEditing)
                    activeFunction.ResetData();
                if (OnUnActiveFunction != null)
                    OnUnActiveFunction(activeFunction, EventArgs.Empty);
            }
            activeFunction = function;
            function.start();
            if (OnActiveFunction != null)
                OnActiveFunction(function, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the form of the given type for the function being started. The form is created
        /// once per type; the first time it is joined to the module and loads its data.
        /// </summary>
        public void Show(Type formType)
        {
            Commons.Forms.BaseForm form;
            if (!forms.TryGetValue(formType, out form))
            {
                form = (Commons.Forms.BaseForm)Activator.CreateInstance(formType);
                form.Module = this;
                form.Function = activeFunction;
                form.Dock = DockStyle.Fill;
                forms.Add(formType, form);
                placeHolder.FormContainer.Add(form);
                form.connectHandler();
                form.LoadData();
            }
            Control.ControlCollection container = placeHolder.FormContainer;
            foreach (Control control in container)
                control.Visible = control == form;
        }
    }
}

namespace BaseImplementModule.Commons.Forms
{
    /// <summary>A function's form, shown inside the module's place holder.</summary>
    public abstract class BaseForm : UserControl
    {
        public string FunctionID { get; set; }
        public bool IsReadOnly { get; set; }
        public BaseModule Module { get; set; }
        public Functions.AbsFunction Function { get; set; }

        public virtual void connectHandler() { }
        public virtual void LoadData() { }
        public abstract void RefreshWithParams(object[] args);
    }

    /// <summary>The module's panel: a header with one button per function over the form container.</summary>
    public class BaseFormSpaceHolder : UserControl
    {
        protected PanelControl.Controls.Windows.HeaderPanel headerPanel_FunctionButton;

        public BaseFormSpaceHolder()
        {
            headerPanel_FunctionButton = new PanelControl.Controls.Windows.HeaderPanel();
            headerPanel_FunctionButton.Name = "headerPanel_FunctionButton";
            headerPanel_FunctionButton.Dock = DockStyle.Top;
            headerPanel_FunctionButton.Height = 40;
            Controls.Add(headerPanel_FunctionButton);
        }

        public BaseModule Module { get; set; }

        public virtual Control.ControlCollection FormContainer
        {
            get { return Controls; }
        }

        public virtual void Init() { }

        /// <summary>Shows the header and each function's button (its Tag), with the forms below.</summary>
        public void ShowFunctionButtons(IEnumerable<Functions.AbsFunction> functions)
        {
            foreach (Functions.AbsFunction function in functions)
            {
                Control button = function.Tag as Control;
                if (button != null)
                    button.Visible = true;
            }
            headerPanel_FunctionButton.Visible = true;
            Control holder = FormContainer.Owner;
            if (holder != this)
            {
                holder.Dock = DockStyle.Fill;
                holder.BringToFront();
            }
        }
    }
}

namespace BaseImplementModule.Commons.Functions
{
    public abstract class AbsFunction
    {
        public abstract string Description { get; }
        public abstract string FunctionID { get; }
        public abstract string FunctionName { get; }
        public BaseModule Module { get; private set; }
        public object Tag { get; set; }
        public bool IsEditing { get; private set; }

        /// <summary>Raised when the module resets the function, such as on leaving it mid-edit.</summary>
        public event EventHandler OnResetData;

        public abstract void start();

        protected virtual void Init() { }

        internal void Join(BaseModule module)
        {
            Module = module;
            Init();
        }

        internal void ResetData()
        {
            if (OnResetData != null)
                OnResetData(this, EventArgs.Empty);
            IsEditing = false;
        }

        public void startEdit()
        {
            IsEditing = true;
        }

        public void endEdit()
        {
            IsEditing = false;
        }
    }
}
