// Stand-in for the date and combo-box controls library (ExControls): a TextBox-based
// dd-MM-yyyy date field with nullable Value and a ComboBox with ReadOnly and item sorting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ExControls
{
    public class ExDateEditor : TextBox
    {
        public delegate void InvalidDateEventHandler(object sender, EventArgs e);

        public event InvalidDateEventHandler InvalidDate;

        internal void RaiseInvalidDate()
        {
            InvalidDateEventHandler h = InvalidDate;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class ExDateTimePicker : ExDateEditor
    {
        private const string Format = "dd-MM-yyyy";
        private DateTime? _value;
        private bool _committing;

        public delegate void ValueChangedEvent(object sender, double value);

        public event ValueChangedEvent ValueChanged;
        public event EventHandler DateValueChanged;

        public DateTime? Value
        {
            get { return _value; }
            set
            {
                bool changed = !Nullable.Equals(_value, value);
                _value = value;
                ShowValue();
                if (!changed) return;
                ValueChangedEvent h = ValueChanged;
                if (h != null) h(this, ToOADate(value));
                EventHandler d = DateValueChanged;
                if (d != null) d(this, EventArgs.Empty);
            }
        }

        private static string FormatValue(DateTime? v)
        {
            return v.HasValue ? v.Value.ToString(Format, CultureInfo.InvariantCulture) : "";
        }

        private static double ToOADate(DateTime? v)
        {
            if (!v.HasValue) return 0;
            try { return v.Value.ToOADate(); }
            catch (OverflowException) { return 0; }
        }

        private void ShowValue()
        {
            string s = FormatValue(_value);
            if (base.Text != s) base.Text = s;
        }

        private void Commit()
        {
            if (_committing) return;
            _committing = true;
            try
            {
                string text = (base.Text ?? "").Trim();
                if (text == FormatValue(_value)) { ShowValue(); return; }
                DateTime d;
                if (text.Length == 0)
                    Value = null;
                else if (DateTime.TryParseExact(text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    Value = d;
                else
                {
                    ShowValue();
                    RaiseInvalidDate();
                }
            }
            finally { _committing = false; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Commit();
            base.OnKeyDown(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Commit();
            base.OnLeave(e);
        }
    }

    public class ExComboBox : ComboBox
    {
        private bool _readOnly;
        private bool _quiet;      // true while sortItems rebuilds the list or a user change is reverted
        private int _current = -1;
        private int _previous = -1;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (value && DroppedDown) DroppedDown = false;
            }
        }

        public void sortItems(bool descending)
        {
            if (DataSource != null || Items.Count < 2) return;
            int oldIndex = SelectedIndex;
            List<int> order = Enumerable.Range(0, Items.Count).ToList();
            Func<int, string> key = i => Items[i] == null ? "" : (Items[i].ToString() ?? "");
            order = (descending
                ? order.OrderByDescending(key, StringComparer.CurrentCultureIgnoreCase)
                : order.OrderBy(key, StringComparer.CurrentCultureIgnoreCase)).ToList();
            object[] sorted = order.Select(i => Items[i]).ToArray();
            int newIndex = order.IndexOf(oldIndex);
            _quiet = true;
            BeginUpdate();
            try
            {
                Items.Clear();
                Items.AddRange(sorted);
                SelectedIndex = newIndex;
            }
            finally
            {
                EndUpdate();
                _quiet = false;
            }
            _current = _previous = SelectedIndex;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_quiet) return;
            _previous = _current;
            _current = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (_quiet) return;
            base.OnSelectedValueChanged(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (_readOnly)
            {
                // A user change got through: put the previous selection back.
                if (SelectedIndex != _previous && _previous < Items.Count) SelectedIndex = _previous;
                return;
            }
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_readOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_readOnly) { e.Handled = true; return; }
            base.OnKeyPress(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_readOnly)
            {
                HandledMouseEventArgs h = e as HandledMouseEventArgs;
                if (h != null) h.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (_readOnly)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { DroppedDown = false; });
                return;
            }
            base.OnDropDown(e);
        }
    }
}
