/*
 * Runs the main tracker window: each list row holds a TimerItem in its Tag, and the toolbar
 * buttons and context menu items call shared methods that change the selected timers, redraw their
 * rows and then call SaveAndRefresh, which writes the rows to StopWatchSave and updates the tray
 * icon, buttons, status bar and details pane. A one-second timer redraws every row's status and
 * times without saving. Quick add sends an id and a type label to a BackgroundWorker, which looks
 * the item up through OnTimeHandler, and the item is added when the worker completes. Layout and
 * rows are loaded from StopWatchSave in OnLoad and written back when the owning form closes.
 * ListViewColumnSorter orders rows by the timer data behind each column, not by the cell text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace Telrino.OnTime.Stopwatch
{
    //--------------------------------------------------------------------
    public partial class FrmMain : Form
    {
        /// <summary>
        /// OnLoad increments it and OnClosed decrements it, so a value above zero means a loaded
        /// form has not yet closed.
        /// </summary>
        public static int IsShown { get; set; }
        /// <summary>
        /// The form that owns saving: OnLoad sets it only when it is null, and OnClosed clears it
        /// after saving. If several forms are loaded, only the first one writes state when it
        /// closes.
        /// </summary>
        public static FrmMain Instance { get; set; }
        /// <summary>
        /// When set, OnShown opens the help dialog and OnClosed shows the tray notification
        /// balloon.
        /// </summary>
        public bool FirstRun { get; set; }
        /// <summary>
        /// Row and label colors: green for running rows and "Start:" labels, red for stopped rows
        /// and "Stop:" labels, black for new rows set by RefreshItem.
        /// </summary>
        private Color runningColor = Color.Green;
        private Color stoppedColor = System.Drawing.Color.Red;
        private Color newColor = System.Drawing.Color.Black;
        /// <summary>
        /// Grey for the "Quick Add by Id..." placeholder. It matches the text box color set in
        /// InitializeComponent, so restoring the placeholder also restores its look.
        /// </summary>
        private Color quickAddInactive = SystemColors.ControlDarkDark;
        
        public FrmMain() 
        {
            InitializeComponent();

            // The sorter starts with order None, for which Compare returns 0. Rows therefore keep
            // their insertion order until a column header is first clicked.
            lvwColumnSorter = new ListViewColumnSorter();
            lvwTracker.ListViewItemSorter = lvwColumnSorter;

            // Quick add lookups run on this worker so the server call does not block the window.
            // DoWork gets the typed id and the type label, and RunWorkerCompleted adds the result
            // to the list.
            quickSearchWorker = new BackgroundWorker();

            quickSearchWorker.DoWork += new DoWorkEventHandler(quickSearchWorker_DoWork);
            quickSearchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(quickSearchWorker_RunWorkerCompleted);
        }

        //--------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 183 is the same width that splitContainer_SizeChanged and ToggleSelectionInfo
            // reserve for the details pane.
            splitContainer.Panel2MinSize = 183;                        
            btnToggleDetailWindow.Image = Properties.Resources.right.ToBitmap();            
            // Fills the type list, restores layout and rows from StopWatchSave, then refreshes
            // buttons, details and status bar. Instance is set after this, so the first form's
            // load completes before it takes ownership.
            InitializeVariables();

            if (Instance == null) Instance = this;
            IsShown++;
        }

        //--------------------------------------------------------------------
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Only the form held in Instance saves. It copies column widths, rows, size, location
            // and the details-pane state into StopWatchSave, writes it, then clears Instance so a
            // later form can take ownership.
            if (this.Equals(Instance))
            {
                List<int> widths = new List<int>();
                foreach (ColumnHeader ch in lvwTracker.Columns)
                {
                    widths.Add(ch.Width);
                }

                // GetTrackerItems reads the rows top to bottom, so the saved list follows the
                // on-screen order, including any sort applied.
                StopWatchSave.Instance.activeUserReference.TimerItems = GetTrackerItems();
                StopWatchSave.Instance.settings.FrmMainSize = this.Size;
                StopWatchSave.Instance.settings.FrmMainLocation = this.Location;
                StopWatchSave.Instance.settings.FrmMainColWidths = widths;
                StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;
                StopWatchSave.Save();

                Instance = null;
                this.Dispose();
            }

            IsShown--;

            if (FirstRun)
            {
                Program.ShowNotifyBalloon();
            }
        }
        //--------------------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (FirstRun) ShowHelp();
        }
        //--------------------------------------------------------------------
        private void InitializeVariables()
        {
            // The combo box lists the label of each item type the server settings define, in the
            // order defects, features, tasks, incidents. The selected label is what DoQuickSearch
            // sends to the worker. When settings are null the list stays empty and no type is
            // selected.
            Settings s = OnTimeHandler.getSettingsData();
            tscbQuickSearch.Items.Clear();

            if (s != null)
            {
                if (s.item_types.defects != null) tscbQuickSearch.Items.Add(s.item_types.defects.p_label);
                if (s.item_types.features != null) tscbQuickSearch.Items.Add(s.item_types.features.p_label);
                if (s.item_types.tasks != null) tscbQuickSearch.Items.Add(s.item_types.tasks.p_label);
                if (s.item_types.incidents != null) tscbQuickSearch.Items.Add(s.item_types.incidents.p_label);
            }

            if (tscbQuickSearch.Items.Count > 0) tscbQuickSearch.SelectedIndex = 0;

            lvwTracker.MultiSelect = true;
            lvwTracker.Items.Clear();
            // Saved widths are applied by index, so the saved list must not be longer than the
            // eight columns. Size and location are restored only when widths were saved, so a
            // first run keeps the designer size and centred start position.
            if (StopWatchSave.Instance.settings.FrmMainColWidths != null && StopWatchSave.Instance.settings.FrmMainColWidths.Count > 0)
            {
                for (int i = 0; i < StopWatchSave.Instance.settings.FrmMainColWidths.Count; i++)
                {
                    lvwTracker.Columns[i].Width = StopWatchSave.Instance.settings.FrmMainColWidths[i];
                }
                this.Size = StopWatchSave.Instance.settings.FrmMainSize;
                Rectangle r = Screen.PrimaryScreen.Bounds;
                // An empty saved location centres the form on the primary screen. For a 1920×1080
                // screen and a 670×409 form, x = 960 − 335 = 625 and y = 540 − 204 = 336.
                if (StopWatchSave.Instance.settings.FrmMainLocation.Equals(Point.Empty))
                {
                    this.Location = new Point((r.Width / 2) - (this.Size.Width / 2), (r.Height / 2) - (this.Size.Height / 2));
                }
                else
                {
                    this.Location = StopWatchSave.Instance.settings.FrmMainLocation;
                }
            }

            // Saved items go through AddItemToTracker, which drops duplicates and inserts each
            // item at the top. The rows therefore show the saved list reversed: saved A, B, C
            // appear as C, B, A.
            if (StopWatchSave.Instance.activeUserReference.TimerItems != null)
            {
                foreach (TimerItem ti in StopWatchSave.Instance.activeUserReference.TimerItems)
                {
                    AddItemToTracker(ti);
                }
            }

            // The arrow icon and tooltip follow the collapsed state in the same way that
            // ToggleSelectionInfo sets them.
            splitContainer.Panel2Collapsed = !StopWatchSave.Instance.settings.FrmMainShowDetails;
            if (splitContainer.Panel2Collapsed)
            {
                btnToggleDetailWindow.Image = Properties.Resources.left.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Shows the timer properties window.";
            }
            else
            {
                btnToggleDetailWindow.Image = Properties.Resources.right.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Hides the timer properties window.";
            }            
            
            SetButtonStates();
            SetSelectionInfo();
            SetStatusBar();
        }
        //--------------------------------------------------------------------
        public void SetDefaults()
        {
            // MinimumSize is 670×409 from InitializeComponent. The widths are in column order (Id,
            // Type, Title, Project, Priority, Timer Status, Duration, Time Elapsed). The loop
            // bound is the column count, so the array needs at least one entry per column. Nothing
            // is saved here; the layout is written on close or when settings open.
            this.Size = MinimumSize;
            int[] widths = { 40, 60, 134, 70, 60, 75, 55, 70 };

            for (int i = 0; i < lvwTracker.Columns.Count; i++)
            {
                lvwTracker.Columns[i].Width = widths[i];
            }
        }

        //--------------------------------------------------------------------
        public string ToUpperFirstLetter(string source)
        {
            // Capitalises only the first character, leaving the rest unchanged: "defect" gives
            // "Defect". Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(source))
                return string.Empty;
            // convert to char array of the string
            char[] letters = source.ToCharArray();
            // upper case the first char
            letters[0] = char.ToUpper(letters[0]);
            // return the array made of the new char array
            return new string(letters);
        }
        //--------------------------------------------------------------------
        public void Reset()
        {
            // Rebuilds from saved data: clears and reloads the rows and the type list, reapplies
            // the layout, and refreshes buttons, details and status.
            this.InitializeVariables();
        }

        //--------------------------------------------------------------------
        #region Event Handlers

        //--------------------------------------------------------------------
        private void tsbStart_Click(object sender, EventArgs e)
        {
            // Each toolbar button and its context menu item call the same method, so both paths
            // behave alike. The bool results of these methods are not used by any handler.
            this.StartSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsmiStart_Click(object sender, EventArgs e)
        {
            this.StartSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.StopSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsmiStop_Click(object sender, EventArgs e)
        {
            this.StopSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.ResetSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsmiCancel_Click(object sender, EventArgs e)
        {
            this.ResetSelectedItems();
        }
        //--------------------------------------------------------------------
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedItems(true);
        }
        //--------------------------------------------------------------------
        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedItems(true);
        }
        //--------------------------------------------------------------------
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.DoSearch();
        }

        //--------------------------------------------------------------------
        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            this.DoSearch();
        }
        //--------------------------------------------------------------------
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            this.DoSubmit();
        }
        //--------------------------------------------------------------------
        private void tsmiSubmit_Click(object sender, EventArgs e)
        {
            this.DoSubmit();
        }
        //--------------------------------------------------------------------
        private void tsbDefault_Click(object sender, EventArgs e)
        {
            this.SetDefaults();
        }
        //--------------------------------------------------------------------
        private void tsbStopAll_Click(object sender, EventArgs e)
        {
            this.StopAllItems();
        }
        //--------------------------------------------------------------------
        private void tsmiStopAll_Click(object sender, EventArgs e)
        {
            this.StopAllItems();
        }
        //--------------------------------------------------------------------
        private void tsbToggleDetails_Click(object sender, EventArgs e)
        {
            ToggleSelectionInfo();
        }

        //--------------------------------------------------------------------
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        //--------------------------------------------------------------------
        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms, as set in InitializeComponent. It redraws only the state,
            // duration and elapsed text of every row. BeginUpdate/EndUpdate make the list repaint
            // once per tick, and nothing is saved here.
            lvwTracker.BeginUpdate();

            for(int i = 0; i < lvwTracker.Items.Count; i++)
            {
                ListViewItem lvi = lvwTracker.Items[i];
                TimerItem t = lvi.Tag as TimerItem;
                RefreshItem(lvi, t);                                
            }
            lvwTracker.EndUpdate();
        }
        //--------------------------------------------------------------------
        private void lvwTracker_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selection changes re-derive which commands are enabled and rebuild the details text.
            SetButtonStates();
            SetSelectionInfo();
        }

        
        //--------------------------------------------------------------------
        private void lvwTracker_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.Column)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.Column = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lvwTracker.Sort();
            // The details text is rebuilt after the rows move.
            SetSelectionInfo();
        }

        //--------------------------------------------------------------------
        private void tstbQuickSearch_Leave(object sender, EventArgs e)
        {
            // Leave and Enter together form a placeholder. An empty box gets the prompt text in
            // grey, and entering a box that shows exactly the prompt clears it and turns the text
            // black. Typed text equal to the prompt is treated as the prompt.
            if (tstbQuickSearch.Text == "")
            {
                tstbQuickSearch.Text = "Quick Add by Id...";
                tstbQuickSearch.ForeColor = quickAddInactive;
            }
        }

        //--------------------------------------------------------------------
        private void tstbQuickSearch_Enter(object sender, EventArgs e)
        {
            if (tstbQuickSearch.Text == "Quick Add by Id...")
            {
                tstbQuickSearch.Text = "";
                tstbQuickSearch.ForeColor = Color.Black;
            }
        }

        //--------------------------------------------------------------------
        private void tscbQuickSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either the type list or the id box starts a quick add, and SuppressKeyPress
            // keeps the key from reaching the control. If the box still shows the placeholder,
            // that text is sent as the id. For a non-incident type it then fails to parse and
            // nothing is added.
            if (e.KeyData == Keys.Enter)
            {
                DoQuickSearch();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        //--------------------------------------------------------------------
        private void tstbQuickSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                DoQuickSearch();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        //--------------------------------------------------------------------
        private void splitContainer_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the details pane at 183 px on resize: splitter distance = width − 4 (the
            // default splitter width) − 183, so a 789 px container gives 602. The step is skipped
            // while the pane is collapsed.
            if (!splitContainer.Panel2Collapsed)
            {
                splitContainer.SplitterDistance = splitContainer.Size.Width - 4 - 183;
            }
        }

       //--------------------------------------------------------------------
        private void toolStripContainer_TopToolStripPanel_Resize(object sender, EventArgs e)
        {
            // Right-aligns the quick add strip: with a 795 px panel and a 267 px strip, the strip
            // sits at x = 528.
            toolStripRight.Location = new Point(toolStripContainer.TopToolStripPanel.Size.Width - toolStripRight.Size.Width, 0);
        }
        #endregion

        //--------------------------------------------------------------------
        #region Private Methods

        //--------------------------------------------------------------------
        private bool AreItemsSelected()
        {
            return (lvwTracker.SelectedItems.Count > 0);
        }

        //--------------------------------------------------------------------
        private bool OneItemSelected()
        {
            return (lvwTracker.SelectedItems.Count == 1);
        }

        //--------------------------------------------------------------------
        private bool AnySelectedItemRunning()
        {
            // Each AnySelected helper returns true as soon as one selected row's timer is in the
            // named state. Each casts Tag straight to TimerItem.
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                if (((TimerItem)lvi.Tag).IsRunning()) return true;
            }

            return false;
        }

        //--------------------------------------------------------------------
        private bool AnySelectedItemStopped()
        {
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                if (((TimerItem)lvi.Tag).IsStopped()) return true;
            }

            return false;
        }

        //--------------------------------------------------------------------
        private bool AnySelectedItemNew()
        {
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                if (((TimerItem)lvi.Tag).IsNew()) return true;
            }

            return false;
        }

        //--------------------------------------------------------------------
        private TimerItem AnyItemRunning()
        {
            // Returns the first running item in row order, or null. StartItem stops only this one
            // item.
            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                TimerItem t = lvi.Tag as TimerItem;
                if (t.IsRunning()) return t;
            }

            return null;
        }

        //--------------------------------------------------------------------
        private bool StartSelectedItems()
        {
            // Start is tried on every selected row, and only rows whose StartItem succeeded are
            // redrawn here. SaveAndRefresh runs even when none started.
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem t = lvi.Tag as TimerItem;

                if (StartItem(t))
                {
                    RefreshItem(lvi, t);
                }
            }

            this.SaveAndRefresh();
            return true;
        }

        //--------------------------------------------------------------------
        private bool StopSelectedItems()
        {
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem t = lvi.Tag as TimerItem;
                if (StopItem(t))
                {
                    RefreshItem(lvi, t);
                }
            }

            this.SaveAndRefresh();
            return true;
        }

        //--------------------------------------------------------------------
        private bool ResetSelectedItems()
        {
            // Nothing happens without a selection or without a Yes. Otherwise each selected
            // timer's times are cleared and its row redrawn, followed by one save.
            if (!AreItemsSelected()) return false;

            DialogResult result = MessageBox.Show("This will reset the timer data for the selected item(s).  Do you wish to continue?", "Confirm Cancel Item(s)", MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes) return false;

            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem t = lvi.Tag as TimerItem;
                ResetItem(t);
                RefreshItem(lvi, t);
            }

            this.SaveAndRefresh();
            return true;
        }

        //--------------------------------------------------------------------
        private bool RemoveSelectedItems(bool showWarnings)
        {
            if (!AreItemsSelected()) return false;

            if (showWarnings)
            {
                DialogResult result = MessageBox.Show("Removing the selected item(s) will lose any timer data gathered.  Do you wish to continue?", "Confirm Remove Item(s)", MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes) return false;
            }

            // The selected rows are copied to an array first, because removing rows from Items
            // changes SelectedItems, and changing a collection while enumerating it throws. The
            // removed rows' timer data is gone once SaveAndRefresh writes the shortened list.
            ListViewItem[] toRemove = new ListViewItem[lvwTracker.SelectedItems.Count];

            lvwTracker.SelectedItems.CopyTo(toRemove, 0);
            lvwTracker.BeginUpdate();
            foreach (ListViewItem lvi in toRemove)
            {
                lvwTracker.Items.Remove(lvi);
            }
            lvwTracker.EndUpdate();

            this.SaveAndRefresh();
            return true;
        }

        //--------------------------------------------------------------------
        private bool StopAllItems()
        {
            // Unlike StopSelectedItems, this ignores the selection and calls Stop directly on
            // every running timer.
            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                TimerItem t = lvi.Tag as TimerItem;
                if (t.IsRunning())
                {
                    t.Stop();
                    RefreshItem(lvi, t);
                }
            }

            this.SaveAndRefresh();
            return true;
        }

        //--------------------------------------------------------------------
        private bool IsItemRunning(TimerItem i)
        {
            // Null-safe wrapper: a null item counts as neither running nor stopped.
            if (i == null) return false;
            return i.IsRunning();
        }

        //--------------------------------------------------------------------
        private bool IsItemStopped(TimerItem i)
        {
            if (i == null) return false;
            return i.IsStopped();
        }

        //--------------------------------------------------------------------
        private bool StartItem(TimerItem i)
        {
            // can't start an item that is already running
            if (IsItemRunning(i)) return false;

            // if concurrent timers aren't allowed
            if (!StopWatchSave.Instance.settings.AllowConcurrentTimers)
            {
                // check to see if another timer is currently running
                TimerItem runningItem = AnyItemRunning();
                // When concurrent timers are off, the first running timer found is stopped before
                // this one starts. With the warning enabled, any answer but Yes cancels the start
                // and leaves the other timer running.
                if (runningItem != null)
                {
                    // if warning enabled, popup warning notification
                    if (StopWatchSave.Instance.settings.ShowConcurrentTimersWarning)
                    {
                        FrmTimerWarning f = new FrmTimerWarning();
                        f.ShowDialog();
                        f.Dispose();
                        if (f.DialogResult != DialogResult.Yes) return false;
                    }

                    // stop the running timer(s)
                    runningItem.Stop();
                }
            }

            // start the timer for item
            return i.Start();
        }
        //--------------------------------------------------------------------
        private bool StopItem(TimerItem i)
        {
            // can't stop an item that isn't running
            if (!IsItemRunning(i)) return false;

            // stop the timer for item
            return i.Stop();
        }
        //--------------------------------------------------------------------
        private bool ResetItem(TimerItem i)
        {
            // Returns false only for null; clearing the times is left to TimerItem.ClearTimes.
            if(i == null) return false;
            i.ClearTimes();
            return true;
        }
        //--------------------------------------------------------------------
        private bool AddItemToTracker(TimerItem i)
        {
            // Duplicates are found with TimerItem.CompareTo against each row's Tag. A match
            // returns false without adding, so adding an item already listed from search or quick
            // add is ignored.
            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                if (i.CompareTo(lvi.Tag) == 0) return false;
            }

            // Sub-items are added in column order. RefreshItem later rewrites indexes 5, 6 and 7
            // (status, duration, elapsed), so this order must match the columns. A new item keeps
            // the list's default fore color here rather than newColor.
            ListViewItem item = new ListViewItem(i.ItemNumber);
            item.SubItems.Add(i.ItemTypeName);
            item.SubItems.Add(i.Name);
            item.SubItems.Add(i.Project);
            item.SubItems.Add(i.Priority);
            item.SubItems.Add(i.StateString);
            item.SubItems.Add(i.DurationString);
            item.SubItems.Add(i.TimeElapsedString);
            item.Tag = i;
            if (i.IsRunning()) item.ForeColor = runningColor;
                else if (i.IsStopped()) item.ForeColor = stoppedColor;
            // Inserted at index 0, so the item added last shows at the top.
            lvwTracker.Items.Insert(0, item);
            return true;
        }

        /// <summary>
        /// Checks every row and returns true at the first whose State is not New. An empty tracker
        /// gives false.
        /// </summary>
        public bool unpostedWorklogs()
        {
            List<TimerItem> timerItems = GetTrackerItems();
            foreach (TimerItem ti in timerItems)
            {
                if (ti.State != TimerItemState.New) return true;
            }
            return false;
        }

        private List<TimerItem> GetTrackerItems()
        {
            // Reads each row's Tag in row order. SaveAndRefresh and OnClosed store this list in
            // StopWatchSave.
            List<TimerItem> items = new List<TimerItem>();

            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                items.Add(lvi.Tag as TimerItem);
            }

            return items;
        }

        //--------------------------------------------------------------------
        private void DoSearch()
        {
            // The search dialog is modal, and rows are added only when it returns OK with 1 to 100
            // selected items. With 101 or more, a message is shown and none are added.
            using (FrmSearch f = new FrmSearch())
            {
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    List<OnTimeItem> results = f.GetSelectedItems();
                    if (results.Count > 0)
                    {
                        if (results.Count > 100)
                        {
                            MessageBox.Show("Cannot add more than 100 items to the tracker at once.", "OnTime Stopwatch");
                            return;
                        }

                        lvwTracker.BeginUpdate();
                        // The selection handler is unhooked for the batch and re-hooked
                        // afterwards. SaveAndRefresh then updates buttons, status and details
                        // once. Each result becomes a new TimerItem, and AddItemToTracker skips
                        // any already in the list.
                        lvwTracker.ItemSelectionChanged -= new ListViewItemSelectionChangedEventHandler(lvwTracker_ItemSelectionChanged);
                        foreach (OnTimeItem ti in results)
                        {
                            AddItemToTracker(new TimerItem(ti.ItemID, ti.ItemTypeID, ti.ItemNumber, ti.ItemTypeName, ti.Name, ti.ProjectName, ti.Priority, ti.PriorityDisplayOrder));
                        }
                        lvwTracker.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(lvwTracker_ItemSelectionChanged);
                        lvwTracker.EndUpdate();
                        this.SaveAndRefresh();
                    }
                }
            }
        }

        //--------------------------------------------------------------------
        private void DoSubmit()
        {
            // Each selected row gets its own submit dialog. New items are skipped, and a running
            // item must be stopped first; answering No skips it. A false PreShow skips the dialog,
            // and only an OK from FrmSubmit clears the item's times.
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem t = lvi.Tag as TimerItem;
                if (t.IsNew())
                {
                    continue;
                }

                if (t.IsRunning())
                {
                    DialogResult r = MessageBox.Show("The timer item must be stopped on submit, would you like to stop it now?","",MessageBoxButtons.YesNo);
                    if (r != DialogResult.Yes) continue;
                    t.Stop();
                    // Saved right away, so the stop is kept even if the submit dialog is then
                    // cancelled.
                    SaveAndRefresh();
                }

                using (FrmSubmit f = new FrmSubmit())
                {
                    if (f.PreShow(t))
                    {
                        DialogResult result = f.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            this.ResetItem(t);
                            this.RefreshItem(lvi, t);
                            this.SaveAndRefresh();
                        }
                    }                    
                }
            }
        }

        private void DoQuickSearch()
        {
            // The flag blocks a second lookup while one is in progress, since RunWorkerAsync
            // throws on a busy worker; RunWorkerCompleted clears it. The parameters are the id
            // text and the selected type label, read here on the UI thread.
            if (quickSearching) return;
            quickSearching = true;
            tslSearching.Visible = true;
            tspbSearching.Visible = true;

            object[] param = { tstbQuickSearch.Text, tscbQuickSearch.SelectedItem };

            quickSearchWorker.RunWorkerAsync(param);
        }
        /// <summary>
        /// Set by DoQuickSearch and cleared by RunWorkerCompleted.
        /// </summary>
        private bool quickSearching = false;
        void quickSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {                        
            // An exception thrown in DoWork arrives as e.Error, so nothing is added; one example
            // is a non-numeric id reaching int.Parse. In every case the box returns to its
            // placeholder, focus moves to the list and the searching indicator is hidden.
            TimerItem ti = e.Error == null ? e.Result as TimerItem : null;
            if (ti != null)
            {
                this.AddItemToTracker(ti);
                this.SaveAndRefresh();
            }

            tstbQuickSearch.Text = "Quick Add by Id...";
            tstbQuickSearch.ForeColor = quickAddInactive;
            lvwTracker.Select();
            quickSearching = false;
            tslSearching.Visible = false;
            tspbSearching.Visible = false;

            
        }

        void quickSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Result stays null, so nothing is added, when the arguments are missing, the id is
            // empty or the lookup finds nothing.
            e.Result = null;

            object[] param = e.Argument as object[];
            if (param == null) return;

            // The combo box label is resolved to a TypeItem. Its item_type string, lower-cased,
            // must name an item_type member, or Enum.Parse throws and the exception surfaces as
            // e.Error. The enum value becomes the numeric type id passed to CreateOnTimeItem.
            TypeItem ti = OnTimeHandler.getCorrectItemType(param[1] as string);

            if (ti != null)
            {
                item_type itemType = (item_type)Enum.Parse(typeof(item_type), ti.item_type.ToLower());
                ti.id = (int)itemType;
                // Incidents are looked up by their number string, so the typed text is kept as the
                // number. Other types are parsed as integers in CreateOnTimeItem.
                if (itemType == item_type.incidents) ti.number = param[0] as string;

                string id = param[0] as string;
                if (String.IsNullOrEmpty(id) || ti == null) return;

                OnTimeItem newItem = CreateOnTimeItem(ti.id, id);

                if (newItem == null) return;

                // The type name stored for the row is the combo box label, not a name returned by
                // the server.
                e.Result = new TimerItem(newItem.ItemID, newItem.ItemTypeID, newItem.ItemNumber, param[1] as string, newItem.Name, newItem.ProjectName, newItem.Priority, newItem.PriorityDisplayOrder);        
            }
            else
            {
                MessageBox.Show("No item found.", "OnTime Stopwatch");
            }


        }

        private OnTimeItem CreateOnTimeItem(int typeid, string id)
        {
            OnTimeItem newItem = new OnTimeItem();
            // Defects, features and tasks convert the id with int.Parse, which throws on text such
            // as "12a"; incidents pass the string as typed. A null lookup returns null. A type id
            // matching none of the four cases returns the default-constructed OnTimeItem from the
            // line above.
            switch (typeid)
            {
                case (int)item_type.defects:
                    Defect d = OnTimeHandler.getDefectDataByID(int.Parse(id));
                    if (d == null) return null;
                    newItem = new OnTimeItem(d.id, (int)item_type.defects, d.priority.order, d.status.order, d.number, d.name, d.project.name, d.assigned_to.name, d.priority.name, d.status.name, d.workflow_step.name);
                    break;
                case (int)item_type.features:
                    Feature f = OnTimeHandler.getFeatureDataByID(int.Parse(id));
                    if (f == null)
                    {
                        return null;
                    }
                    newItem = new OnTimeItem(f.id, (int)item_type.features, f.priority.order, f.status.order, f.number, f.name, f.project.name, f.assigned_to.name, f.priority.name, f.status.name, f.workflow_step.name);
                    break;
                case (int)item_type.tasks:
                    Task t = OnTimeHandler.getTaskDataByID(int.Parse(id));
                    if (t == null) return null;
                    newItem = new OnTimeItem(t.id, (int)item_type.tasks, t.priority.order, t.status.order, t.number, t.name, t.project.name, t.assigned_to.name, t.priority.name, t.status.name, t.workflow_step.name);
                    break;
                case (int)item_type.incidents:
                    Incident inc = OnTimeHandler.getIncidentDataByID(id);
                    if (inc == null) return null;
                    newItem = new OnTimeItem(inc.id, (int)item_type.incidents, inc.priority.order, inc.status.order, inc.number, inc.name, inc.project.name, inc.assigned_to.name, inc.priority.name, inc.status.name, inc.workflow_step.name);
                    break;
            }
            return newItem;
        }

        //--------------------------------------------------------------------
        private void SetButtonStates()
        {
            // Start is enabled if any selected item is new or stopped, and Stop only if any is
            // running. Reset and Submit are enabled if any is running or stopped, and Remove
            // whenever something is selected. With concurrent timers off and more than one row
            // selected, Start and Stop are then disabled. For example, a new item plus a stopped
            // item leaves only Submit, Reset and Remove enabled.
            if (AreItemsSelected())
            {
                if (AnySelectedItemNew())
                {
                    tsbStart.Enabled = true;
                    tsmiStart.Enabled = true;
                }
                else
                {
                    tsbStart.Enabled = false;
                    tsmiStart.Enabled = false;
                }

                if (AnySelectedItemRunning())
                {
                    tsbStop.Enabled = true;
                    tsmiStop.Enabled = true;
                    tsbCancel.Enabled = true;
                    tsmiCancel.Enabled = true;
                    tsbSubmit.Enabled = true;
                    tsmiSubmit.Enabled = true;
                }
                else
                {
                    tsbStop.Enabled = false;
                    tsmiStop.Enabled = false;
                    tsbCancel.Enabled = false;
                    tsmiCancel.Enabled = false;
                    tsbSubmit.Enabled = false;
                    tsmiSubmit.Enabled = false;
                }

                if (AnySelectedItemStopped())
                {
                    tsbStart.Enabled = true;
                    tsmiStart.Enabled = true;
                    tsbSubmit.Enabled = true;
                    tsmiSubmit.Enabled = true;
                    tsbCancel.Enabled = true;
                    tsmiCancel.Enabled = true;
                }

                tsbRemove.Enabled = true;
                tsmiRemove.Enabled = true;

                if (!StopWatchSave.Instance.settings.AllowConcurrentTimers)
                {
                    if (!OneItemSelected())
                    {
                        tsbStart.Enabled = false;
                        tsmiStart.Enabled = false;
                        tsbStop.Enabled = false;
                        tsmiStop.Enabled = false;
                    }
                }
            }
            else
            {
                tsbStart.Enabled = false;
                tsmiStart.Enabled = false;
                tsbStop.Enabled = false;
                tsmiStop.Enabled = false;
                tsbCancel.Enabled = false;
                tsmiCancel.Enabled = false;
                tsbSubmit.Enabled = false;
                tsmiSubmit.Enabled = false;
                tsbRemove.Enabled = false;
                tsmiRemove.Enabled = false;
            }
        }

        //--------------------------------------------------------------------
        private void SetStatusBar()
        {
            // Counts running rows only. A count of 1 gives "1 Item in Progress."; 0 or 3 give "0
            // Items in Progress." and "3 Items in Progress.".
            int cnt = 0;
            foreach (ListViewItem lvi in lvwTracker.Items)
            {
                TimerItem t = lvi.Tag as TimerItem;
                if (t.IsRunning())
                {
                    cnt++;
                }
            }

            StringBuilder status = new StringBuilder();
            status.Append(cnt.ToString());
            status.Append(" Item");
            status.Append(cnt == 1 ? " " : "s ");
            status.Append("in Progress.");

            tslStatus.Text = status.ToString();
        }

        //--------------------------------------------------------------------
        private void SetSelectionInfo()
        {
            // Skipped while the pane is collapsed, which is why ToggleSelectionInfo calls it again
            // after expanding. For each selected row it writes the type name, the number, a line
            // break and the item's TimeLog text.
            if (splitContainer.Panel2Collapsed) return;
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem lvi in lvwTracker.SelectedItems)
            {
                TimerItem t = lvi.Tag as TimerItem;
                sb.Append(t.ItemTypeName);
                sb.Append(" ");
                sb.Append(t.ItemNumber);
                sb.Append("\r\n");
                sb.Append(t.TimeLog());
            }

            txtSelectionInfo.Text = sb.ToString();

            int i = -1;
            const string startTime = "Start:";
            int startLength = startTime.Length;
            const string stopTime = "Stop:";
            int stopLength = stopTime.Length;

            // Colors each "Start:" label green and each "Stop:" label red by selecting its range,
            // and each search restarts one character past the previous hit. A label ending exactly
            // at the end of the text is not colored: in 20 characters of text, "Start:" at index
            // 14 ends the loop, since 14 ≥ 20 − 6.
            while (true)
            {
                i = txtSelectionInfo.Text.IndexOf(startTime, i + 1);
                if (i < 0 || i >= txtSelectionInfo.Text.Length - startLength) break;
                txtSelectionInfo.Select(i, startLength);
                txtSelectionInfo.SelectionColor = runningColor;
            }

            i = -1;
            while (true)
            {
                i = txtSelectionInfo.Text.IndexOf(stopTime, i + 1);
                if (i < 0 || i >= txtSelectionInfo.Text.Length - stopLength) break;
                txtSelectionInfo.Select(i, stopLength);
                txtSelectionInfo.SelectionColor = stoppedColor;
            }
        }

        //--------------------------------------------------------------------
        private void ToggleSelectionInfo()
        {
            // Flips the pane and swaps the icon and tooltip. On expand it resets the splitter to
            // keep the pane 183 px wide, and the new state is saved at once.
            splitContainer.Panel2Collapsed = !splitContainer.Panel2Collapsed;
            if (splitContainer.Panel2Collapsed)
            {
                btnToggleDetailWindow.Image = Properties.Resources.left.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Shows the timer properties window.";
            }
            else
            {
                btnToggleDetailWindow.Image = Properties.Resources.right.ToBitmap();
                btnToggleDetailWindow.ToolTipText = "Hides the timer properties window.";
                splitContainer.SplitterDistance = splitContainer.Size.Width - 4 - 183;
            }
            StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;
            StopWatchSave.Save();
            SetSelectionInfo();
        }

        //--------------------------------------------------------------------
        private void RefreshItem(ListViewItem lvi, TimerItem t)
        {
            // Indexes 5, 6 and 7 are the Timer Status, Duration and Time Elapsed sub-items added
            // by AddItemToTracker. The color check tests stopped first, then running, and
            // otherwise uses the new color.
            lvi.SubItems[5].Text = t.StateString;
            lvi.SubItems[6].Text = t.DurationString;
            lvi.SubItems[7].Text = t.TimeElapsedString;

            if (t.IsStopped())
            {
                lvi.ForeColor = stoppedColor;
            }
            else if(t.IsRunning())
            {
                lvi.ForeColor = runningColor;
            }
            else
            {
                lvi.ForeColor = newColor;
            }
        }
        //--------------------------------------------------------------------
        private void SaveAndRefresh()
        {
            // Saves on every state change, so timer data survives a crash. The saved list is set
            // from the rows first, as the tray icon counts its running timers. It also updates the
            // tray icon and this form's buttons, status bar and details pane.
            StopWatchSave.Instance.activeUserReference.TimerItems = GetTrackerItems();
            StopWatchSave.Save();
            Program.SetIconInfo();
            SetButtonStates();
            SetStatusBar();
            SetSelectionInfo();
        }

        //--------------------------------------------------------------------
        public void ShowHelp()
        {
            // Shown modally with this form as the owner, and disposed when it closes.
            using (FrmHelp f = new FrmHelp())
            {
                f.ShowDialog(this);
            }
        }

        //--------------------------------------------------------------------
        #endregion

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            // The layout is saved before the settings dialog opens, but the timer rows are not
            // written here. Without a working access token, only a message is shown and nothing is
            // saved.
            if (OnTimeHandler.isAccessTokenGood())
            {
                List<int> widths = new List<int>();
                foreach (ColumnHeader ch in lvwTracker.Columns)
                {
                    widths.Add(ch.Width);
                }

                StopWatchSave.Instance.settings.FrmMainSize = this.Size;
                StopWatchSave.Instance.settings.FrmMainLocation = this.Location;
                StopWatchSave.Instance.settings.FrmMainColWidths = widths;
                StopWatchSave.Instance.settings.FrmMainShowDetails = !splitContainer.Panel2Collapsed;
                StopWatchSave.Save();

                FrmSettings settings = new FrmSettings();
                settings.ShowDialog();
                settings.Dispose();
            }
            else
            {
                MessageBox.Show("Your OnTime instance was not able to be reached. Try logging in again.");
            }
        }

        private void txtSelectionInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        #region ListViewItemComparer

        /// <summary>
        /// Sorts rows by the TimerItem in each Tag rather than by cell text. Column is the clicked
        /// column index and Order the direction; with None, every pair compares equal.
        /// </summary>
        public class ListViewColumnSorter : IComparer
        {

            private int column;
            private SortOrder order;
            public int Column
            {
                get { return column; }
                set { column = value; }
            }
            public SortOrder Order
            {
                get { return order; }
                set { order = value; }
            }
            public ListViewColumnSorter()
            {
                column = 0;
                order = SortOrder.None;
            }
            public int Compare(object x, object y)
            {
                TimerItem item1 = ((ListViewItem)x).Tag as TimerItem;
                TimerItem item2 = ((ListViewItem)y).Tag as TimerItem;

                int result;
                switch (column)
                {
                    // Columns 0 to 6 each map to one comparison. Column 7 (Time Elapsed) and any
                    // other index fall back to the Id comparison, and Descending negates the
                    // result.
                    case 0: result = SortById(item1, item2); break;
                    case 1: result = SortByType(item1, item2); break;
                    case 2: result = SortByName(item1, item2); break;
                    case 3: result = SortByProject(item1, item2); break;
                    case 4: result = SortByPriority(item1, item2); break;
                    case 5: result = SortByTimerStatus(item1, item2); break;
                    case 6: result = SortByDuration(item1, item2); break;
                    default: result = SortById(item1, item2); break;
                }
                if (order == SortOrder.Ascending)
                {
                    return result;
                }
                else if (order == SortOrder.Descending)
                {
                    return -result;
                }
                else
                {
                    return 0;
                }
            }
            /// <summary>
            /// Each comparison breaks ties with another: Id then type name; Type then Id; Name and
            /// Project then Type; Priority then Project; Timer Status then Duration then Id. For
            /// example, two rows titled "Login" are ordered by type name, then by id.
            /// </summary>
            private int SortById(TimerItem x, TimerItem y)
            {
                int result = x.ItemID.CompareTo(y.ItemID);
                if (result == 0) result = x.ItemTypeName.CompareTo(y.ItemTypeName);
                return result;
            }
            private int SortByType(TimerItem x, TimerItem y)
            {
                int result = x.ItemTypeName.CompareTo(y.ItemTypeName);
                if (result == 0) result = x.ItemID.CompareTo(y.ItemID);
                return result;
            }
            private int SortByName(TimerItem x, TimerItem y)
            {
                int result = x.Name.CompareTo(y.Name);
                if (result == 0) result = SortByType(x, y);
                return result;
            }
            private int SortByProject(TimerItem x, TimerItem y)
            {
                int result = x.Project.CompareTo(y.Project);
                if (result == 0) result = SortByType(x, y);
                return result;
            }
            private int SortByTimerStatus(TimerItem x, TimerItem y)
            {
                // Status is compared as its displayed text, so rows sort alphabetically by state
                // name.
                int result = x.StateString.CompareTo(y.StateString);
                if (result == 0) result = SortByDuration(x, y);
                return result;
            }
            private int SortByDuration(TimerItem x, TimerItem y)
            {
                // Compares the Duration value itself rather than its display string.
                int result = x.Duration.CompareTo(y.Duration);
                if (result == 0) result = SortById(x, y);
                return result;
            }
            private int SortByPriority(TimerItem x, TimerItem y)
            {                
                // Priority sorts by PrioritySortOrder, not by the priority name shown in the
                // column.
                int result = x.PrioritySortOrder.CompareTo(y.PrioritySortOrder);
                if (result == 0) result = SortByProject(x, y);
                return result;
            }
        }

        #endregion ListViewItemComparer              
    }

    //--------------------------------------------------------------------
}
