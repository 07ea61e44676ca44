using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using SupportLibrary.Forms;
using Translator;
using AppcationExceptions;

namespace ExamineManager.Functions.Forms.DialogSearchs
{
    /// <summary>
    /// The shared part of the search dialogs: a filter box, the list and the OK and Cancel
    /// buttons. A derived dialog adds its columns to lv_Result in its designer, sets OldSelected
    /// in its constructor and overrides LoadEntities, GetCells, GetSearchKeys and GetId.
    /// </summary>
    public partial class SearchDialog : Form
    {
        /// <summary>Every row loaded, whether the filter shows it or not.</summary>
        private readonly List<ListViewItem> allItems = new List<ListViewItem>();

        #region "Properties"
        /// <summary>The entity chosen before the dialog opened, or null. Its row is preselected.</summary>
        protected object OldSelected { get; set; }

        /// <summary>The entity chosen with OK or a double-click. Null after Cancel or closing.</summary>
        protected object SelectedEntity { get; private set; }

        /// <summary>The message shown when OK is pressed with no row selected.</summary>
        protected string NothingSelectedMessage { get; set; }
        #endregion "end Properties"

        #region "Constructor"
        public SearchDialog()
        {
            InitializeComponent();
            NothingSelectedMessage = "Hãy chọn một dòng";
        }
        #endregion

        #region "Methods for the derived dialogs"
        /// <summary>The entities to list, read from the service. Errors are caught and shown by LoadItems.</summary>
        protected virtual IEnumerable LoadEntities()
        {
            return new object[0];
        }

        /// <summary>The texts of an entity's row, one per column.</summary>
        protected virtual string[] GetCells(object entity)
        {
            return new string[] { Convert.ToString(entity) };
        }

        /// <summary>The texts the filter looks in.</summary>
        protected virtual string[] GetSearchKeys(object entity)
        {
            return GetCells(entity);
        }

        /// <summary>The entity's id, used to find the row of OldSelected.</summary>
        protected virtual int GetId(object entity)
        {
            return 0;
        }
        #endregion

        #region "Private method"
        private void LoadItems()
        {
            allItems.Clear();
            try
            {
                foreach (object entity in LoadEntities())
                {
                    ListViewItem item = new ListViewItem(Array.ConvertAll(GetCells(entity), cell => cell ?? ""));
                    item.Tag = entity;
                    allItems.Add(item);
                }
            }
            catch (CommonException ex)
            {
                allItems.Clear();
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                allItems.Clear();
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shows the rows whose search keys contain the filter text, ignoring case. The selected
        /// entity stays selected when its row is still shown.
        /// </summary>
        private void FilterItems(object selected)
        {
            string text = tb_Search.Text.Trim();
            CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
            lv_Result.BeginUpdate();
            lv_Result.Items.Clear();
            foreach (ListViewItem item in allItems)
            {
                if (text.Length > 0 && !Array.Exists(GetSearchKeys(item.Tag),
                        key => key != null && compare.IndexOf(key, text, CompareOptions.IgnoreCase) >= 0))
                    continue;
                item.Selected = false;
                lv_Result.Items.Add(item);
                if (item.Tag == selected)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            lv_Result.EndUpdate();
            if (lv_Result.SelectedItems.Count > 0)
                lv_Result.SelectedItems[0].EnsureVisible();
        }

        private object CurrentEntity()
        {
            return lv_Result.SelectedItems.Count > 0 ? lv_Result.SelectedItems[0].Tag : null;
        }

        /// <summary>Takes the selected row as the result and closes the dialog with OK.</summary>
        private void ChooseSelected()
        {
            object entity = CurrentEntity();
            if (entity == null)
            {
                ExMessageBox.Show(NothingSelectedMessage, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SelectedEntity = entity;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region "Event method"
        private void SearchDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            LoadItems();
            object old = null;
            if (OldSelected != null)
            {
                int oldId = GetId(OldSelected);
                ListViewItem oldItem = allItems.Find(item => GetId(item.Tag) == oldId);
                if (oldItem != null)
                    old = oldItem.Tag;
            }
            FilterItems(old);
            ActiveControl = tb_Search;
        }

        private void tb_Search_TextChanged(object sender, EventArgs e)
        {
            FilterItems(CurrentEntity());
        }

        /// <summary>The down arrow moves from the filter box into the list.</summary>
        private void tb_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Down || lv_Result.Items.Count == 0)
                return;
            if (lv_Result.SelectedItems.Count == 0)
            {
                lv_Result.Items[0].Selected = true;
                lv_Result.Items[0].Focused = true;
            }
            lv_Result.Focus();
            e.Handled = true;
        }

        private void lv_Result_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lv_Result.GetItemAt(e.X, e.Y) != null)
                ChooseSelected();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            ChooseSelected();
        }
        #endregion "end Event method"
    }
}
