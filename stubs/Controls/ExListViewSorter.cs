// Stand-in for the sortable list view library (ListViewSorter): a ListView that sorts by the
// clicked column, comparing text as strings, numbers or dates according to each column's style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ListViewSorter
{
    public enum HeaderStyles { String, Number, Date }

    public class ExListViewSorter : ListView
    {
        private readonly Dictionary<int, HeaderStyles> _styles = new Dictionary<int, HeaderStyles>();
        private readonly Dictionary<int, CultureInfo> _cultures = new Dictionary<int, CultureInfo>();
        private readonly ItemComparer _comparer;
        private int _column;
        private bool _descending;

        public ExListViewSorter()
        {
            _comparer = new ItemComparer(this);
            ListViewItemSorter = _comparer;
        }

        public void setColumnStyle(int column, HeaderStyles style)
        {
            _styles[column] = style;
        }

        public void setDateColumnStyle(int column, CultureInfo culture)
        {
            _styles[column] = HeaderStyles.Date;
            _cultures[column] = culture ?? CultureInfo.CurrentCulture;
        }

        public void ReSort()
        {
            if (!ReferenceEquals(ListViewItemSorter, _comparer)) ListViewItemSorter = _comparer;
            else Sort();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == _column) _descending = !_descending;
            else { _column = e.Column; _descending = false; }
            ReSort();
            base.OnColumnClick(e);
        }

        private sealed class ItemComparer : IComparer
        {
            private readonly ExListViewSorter _owner;

            public ItemComparer(ExListViewSorter owner) { _owner = owner; }

            public int Compare(object x, object y)
            {
                int col = _owner._column;
                string a = CellText(x as ListViewItem, col), b = CellText(y as ListViewItem, col);
                HeaderStyles style;
                if (!_owner._styles.TryGetValue(col, out style)) style = HeaderStyles.String;
                int r;
                if (style == HeaderStyles.Number) r = CompareNumbers(a, b);
                else if (style == HeaderStyles.Date)
                {
                    CultureInfo ci;
                    if (!_owner._cultures.TryGetValue(col, out ci)) ci = CultureInfo.CurrentCulture;
                    r = CompareDates(a, b, ci);
                }
                else r = CompareStrings(a, b);
                return _owner._descending ? -r : r;
            }

            private static string CellText(ListViewItem item, int col)
            {
                if (item == null || col < 0 || col >= item.SubItems.Count) return "";
                return item.SubItems[col].Text ?? "";
            }

            private static int CompareStrings(string a, string b)
            {
                return string.Compare(a, b, true, CultureInfo.CurrentCulture);
            }

            private static int CompareNumbers(string a, string b)
            {
                double da, db;
                if (double.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out da)
                    && double.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out db))
                    return da.CompareTo(db);
                return CompareStrings(a, b);
            }

            private static int CompareDates(string a, string b, CultureInfo ci)
            {
                DateTime da, db;
                bool okA = ParseDate(a, ci, out da), okB = ParseDate(b, ci, out db);
                if (okA && okB) return da.CompareTo(db);
                if (okA) return 1;   // unparsable first
                if (okB) return -1;
                return CompareStrings(a, b);
            }

            private static bool ParseDate(string s, CultureInfo ci, out DateTime d)
            {
                s = s.Trim();
                return DateTime.TryParseExact(s, new[] { ci.DateTimeFormat.ShortDatePattern, "dd-MM-yyyy" }, ci, DateTimeStyles.None, out d)
                    || DateTime.TryParse(s, ci, DateTimeStyles.None, out d);
            }
        }
    }
}
