/*
 * Fills its lists from the server on load: projects after an "All Projects" entry with id 0, item
 * types after "All Types", and, whenever the type changes, that type's filters after "No Filter".
 * The active user's last choices and search text, plus the saved window size and column widths,
 * are restored on load and written back and saved on closing. A search queries getAllItemsData,
 * can narrow the results to the signed-in user, and keeps each OnTimeItem in its row's Tag.
 * GetSelectedItems and the shared ResultSorter both read those Tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Searches the server by project, item type and its filters, assigned user and text; OK hands
    /// the chosen rows to FrmMain through GetSelectedItems. The choices, the size and the column
    /// widths are remembered.
    /// </summary>
    public partial class FrmSearch : Form
    {
        /// <summary>
        /// Shared with the list view; its Sort starts at NONE, so every comparison gives 0 until a
        /// column header is clicked.
        /// </summary>
        private ResultSorter sorter = new ResultSorter();

        public FrmSearch()
        {
            InitializeComponent();
            lvwResults.ListViewItemSorter = sorter;
        }

        //--------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StoredUser user = StopWatchSave.Instance.activeUserReference;
            StopWatchSettings settings = StopWatchSave.Instance.settings;

            // Id 0 means no project restriction to getAllItemsData, and no type to this form.
            cboProject.Items.Add(new ListBoxItem(0, "All Projects"));
            Projects projects = OnTimeHandler.getProjectsData();
            if (projects != null)
            {
                foreach (Project p in projects.data) cboProject.Items.Add(new ListBoxItem(p.id, p.name));
            }
            cboItemType.Items.Add(new TypeItem(0, "All Types"));
            foreach (TypeItem t in OnTimeTimerMethods.GetItemTypes()) cboItemType.Items.Add(t);

            cboProject.SelectedIndex = user.SelectedProjectIndex < cboProject.Items.Count ? user.SelectedProjectIndex : 0;
            // Setting the type index raises cboItemType_SelectedIndexChanged, which builds
            // cboFilter, so the types must be loaded first. A saved index past the end, such as 5
            // with only 3 entries, falls back to 0.
            cboItemType.SelectedIndex = user.SelectedItemTypeIndex < cboItemType.Items.Count ? user.SelectedItemTypeIndex : 0;
            // cboAssignedTo has exactly two designer entries, so this index is not checked against
            // a count.
            cboAssignedTo.SelectedIndex = user.SelectedAssignedToIndex;
            txtSearch.Text = user.SearchText;

            // Size.Empty means no size has been saved yet, so the designer size stays.
            if (settings.FrmSearchSize != Size.Empty) this.Size = settings.FrmSearchSize;
            // Bounded by both counts, so a saved list of a different length sets only the columns
            // the two share.
            for (int i = 0; i < settings.FrmSearchColWidths.Count && i < lvwResults.Columns.Count; i++)
            {
                lvwResults.Columns[i].Width = settings.FrmSearchColWidths[i];
            }
        }

        //--------------------------------------------------------------------
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            StoredUser user = StopWatchSave.Instance.activeUserReference;
            // Choices go to the active user and layout to the shared settings; both are saved on
            // any close, Cancel included.
            user.SelectedProjectIndex = cboProject.SelectedIndex;
            user.SelectedItemTypeIndex = cboItemType.SelectedIndex;
            user.SelectedAssignedToIndex = cboAssignedTo.SelectedIndex;
            user.SearchText = txtSearch.Text;

            List<int> widths = new List<int>();
            foreach (ColumnHeader ch in lvwResults.Columns)
            {
                widths.Add(ch.Width);
            }
            StopWatchSave.Instance.settings.FrmSearchColWidths = widths;
            StopWatchSave.Instance.settings.FrmSearchSize = this.Size;
            StopWatchSave.Save();
        }

        //--------------------------------------------------------------------
        public List<OnTimeItem> GetSelectedItems()
        {
            List<OnTimeItem> items = new List<OnTimeItem>();
            foreach (ListViewItem lvi in lvwResults.SelectedItems)
            {
                // Rows come in the list view's selection order; each Tag was set by
                // btnSearch_Click.
                items.Add(lvi.Tag as OnTimeItem);
            }
            return items;
        }

        //--------------------------------------------------------------------
        private void cboItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filters belong to one item type, so they are offered only once a type is chosen.
            cboFilter.Items.Clear();
            // Filter id 0 is what btnSearch_Click reads as no filter.
            cboFilter.Items.Add(new TypeItem(0, "No Filter"));
            TypeItem type = cboItemType.SelectedItem as TypeItem;
            if (type != null && type.id != 0)
            {
                Filters filters = OnTimeHandler.getFiltersData(type.item_type);
                if (filters != null)
                {
                    foreach (TypeItem f in OnTimeTimerMethods.GetFilters(filters)) cboFilter.Items.Add(f);
                }
            }
            cboFilter.SelectedIndex = 0;
            // With only "No Filter" present, the box is disabled.
            cboFilter.Enabled = cboFilter.Items.Count > 1;
        }

        //--------------------------------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int projectId = ((ListBoxItem)cboProject.SelectedItem).Id;
            TypeItem type = (TypeItem)cboItemType.SelectedItem;
            TypeItem filter = (TypeItem)cboFilter.SelectedItem;
            bool useFilters = filter.id != 0;

            // Project id 0 is the "All Projects" entry.
            List<Item> items = OnTimeHandler.getAllItemsData(projectId, txtSearch.Text, useFilters, filter.id, type.id);
            // The second entry of the assigned-to list is the signed-in user.
            if (cboAssignedTo.SelectedIndex == 1)
            {
                // This narrowing runs on the client, after the server query has returned.
                items = items.FindAll(i => i.assigned_to.id == OnTimeHandler.user.data.id);
            }

            // BeginUpdate and EndUpdate hold back repainting while every row is replaced.
            lvwResults.BeginUpdate();
            lvwResults.Items.Clear();
            foreach (OnTimeItem item in OnTimeTimerMethods.GetOnTimeItems(items))
            {
                // Returned items are checked against the chosen type again; type id 0 keeps them
                // all.
                if (type.id != 0 && item.ItemTypeID != type.id) continue;

                ListViewItem lvi = new ListViewItem(new string[] { item.ItemNumber, item.ItemTypeName, item.Name, item.ProjectName, item.Priority, item.Status, item.WorkflowStepName, item.AssignedToName });
                // The sorter and GetSelectedItems read the item back from the Tag, not from the
                // row's text.
                lvi.Tag = item;
                lvwResults.Items.Add(lvi);
            }
            lvwResults.EndUpdate();
        }

        //--------------------------------------------------------------------
        private void lvwResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The columns follow SortType's order, each with its ascending member first; a second
            // click on the same column reverses it.
            SortType ascending = (SortType)(e.Column * 2);
            // For example, column 2 gives ascending value 4. The first click sets 4, the second
            // sets 5 and the third sets 4 again, while a click on another column starts at that
            // column's ascending value.
            sorter.Sort = sorter.Sort == ascending ? ascending + 1 : ascending;
            lvwResults.Sort();
        }

        #region ResultSorter

        private class ResultSorter : IComparer
        {
            public SortType Sort = SortType.NONE;

            public int Compare(object x, object y)
            {
                // NONE returns before the Tags are read, so an unsorted list skips the casts.
                if (Sort == SortType.NONE) return 0;
                OnTimeItem a = ((ListViewItem)x).Tag as OnTimeItem;
                OnTimeItem b = ((ListViewItem)y).Tag as OnTimeItem;

                int result;
                // Integer division clears the direction bit, such as 5 / 2 * 2 = 4, so both
                // directions of a column share one case.
                switch ((SortType)((int)Sort / 2 * 2))
                {
                    case SortType.idASCENDING: result = a.ItemID.CompareTo(b.ItemID); break;
                    case SortType.typeASCENDING: result = string.Compare(a.ItemTypeName, b.ItemTypeName); break;
                    case SortType.nameASCENDING: result = string.Compare(a.Name, b.Name); break;
                    case SortType.projectASCENDING: result = string.Compare(a.ProjectName, b.ProjectName); break;
                    case SortType.priorityASCENDING: result = a.PriorityDisplayOrder.CompareTo(b.PriorityDisplayOrder); break;
                    case SortType.statusASCENDING: result = a.StatusDisplayOrder.CompareTo(b.StatusDisplayOrder); break;
                    case SortType.workflowASCENDING: result = string.Compare(a.WorkflowStepName, b.WorkflowStepName); break;
                    // The default case holds the last column's pair, assigned-to.
                    default: result = string.Compare(a.AssignedToName, b.AssignedToName); break;
                }
                // Even values are ascending; odd values negate the result to reverse the order.
                return (int)Sort % 2 == 0 ? result : -result;
            }
        }

        #endregion ResultSorter
    }
}
