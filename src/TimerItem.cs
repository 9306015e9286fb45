using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web.Script.Serialization;

namespace Telrino.OnTime.Stopwatch {
    public enum TimerItemState {
        New,
        Running,
        Stopped
    }

    /// <summary>
    /// The stopwatch of one tracked item. It is saved in StopWatchSave's JSON, so the times are
    /// kept in UTC (the serializer reads them back as UTC) and turned to local time only to show
    /// them; the computed members are left out of the JSON.
    /// </summary>
    public class TimerItem : IComparable {
        public int ItemID { get; set; }
        public int ItemTypeID { get; set; }
        public string ItemNumber { get; set; }
        public string ItemTypeName { get; set; }
        public string Name { get; set; }
        public string Project { get; set; }
        public string Priority { get; set; }
        public int PrioritySortOrder { get; set; }
        public TimerItemState State { get; set; }

        // StopTimes[i] closes the interval opened at StartTimes[i]; while running, the last start
        // has no stop yet.
        public List<DateTime> StartTimes { get; set; }
        public List<DateTime> StopTimes { get; set; }

        public TimerItem() {
            StartTimes = new List<DateTime>();
            StopTimes = new List<DateTime>();
            State = TimerItemState.New;
        }

        public TimerItem(int itemId, int itemTypeId, string itemNumber, string itemTypeName, string name, string project, string priority, int prioritySortOrder) : this() {
            ItemID = itemId;
            ItemTypeID = itemTypeId;
            ItemNumber = itemNumber;
            ItemTypeName = itemTypeName;
            Name = name;
            Project = project;
            Priority = priority;
            PrioritySortOrder = prioritySortOrder;
        }

        public bool IsNew() {
            return State == TimerItemState.New;
        }

        public bool IsRunning() {
            return State == TimerItemState.Running;
        }

        public bool IsStopped() {
            return State == TimerItemState.Stopped;
        }

        /// <summary>
        /// Opens an interval from New or Stopped; a running item is left as it is.
        /// </summary>
        public bool Start() {
            if (IsRunning()) { return false; }

            StartTimes.Add(DateTime.UtcNow);
            State = TimerItemState.Running;
            return true;
        }

        /// <summary>
        /// Closes the open interval; an item that is not running is left as it is.
        /// </summary>
        public bool Stop() {
            if (!IsRunning()) { return false; }

            StopTimes.Add(DateTime.UtcNow);
            State = TimerItemState.Stopped;
            return true;
        }

        public void ClearTimes() {
            StartTimes.Clear();
            StopTimes.Clear();
            State = TimerItemState.New;
        }

        /// <summary>
        /// The sum of the intervals, the open one counted up to now.
        /// </summary>
        [ScriptIgnore]
        public TimeSpan Duration {
            get {
                TimeSpan total = TimeSpan.Zero;
                for (int i = 0; i < StartTimes.Count; i++) {
                    DateTime stop = i < StopTimes.Count ? StopTimes[i] : DateTime.UtcNow;
                    total += stop - StartTimes[i];
                }
                return total;
            }
        }

        [ScriptIgnore]
        public string StateString {
            get { return State.ToString(); }
        }

        [ScriptIgnore]
        public string DurationString {
            get { return FormatSpan(Duration); }
        }

        /// <summary>
        /// From the first start to the last stop, or to now while running.
        /// </summary>
        [ScriptIgnore]
        public string TimeElapsedString {
            get {
                if (StartTimes.Count == 0) { return FormatSpan(TimeSpan.Zero); }

                DateTime end = IsRunning() ? DateTime.UtcNow : StopTimes[StopTimes.Count - 1];
                return FormatSpan(end - StartTimes[0]);
            }
        }

        /// <summary>
        /// A "Start:" line for each interval, followed by a "Stop:" line once it is closed.
        /// </summary>
        public string TimeLog() {
            string format = StopWatchSave.Instance.settings.UseMonthFirstDates ? "MM/dd/yyyy HH:mm:ss" : "dd/MM/yyyy HH:mm:ss";
            StringBuilder log = new StringBuilder();

            for (int i = 0; i < StartTimes.Count; i++) {
                log.Append("Start: ").Append(StartTimes[i].ToLocalTime().ToString(format, CultureInfo.InvariantCulture)).Append("\r\n");
                if (i < StopTimes.Count) {
                    log.Append("Stop: ").Append(StopTimes[i].ToLocalTime().ToString(format, CultureInfo.InvariantCulture)).Append("\r\n");
                }
            }
            return log.ToString();
        }

        /// <summary>
        /// 0 for the same item id and item type id; otherwise ordered by type, then id.
        /// </summary>
        public int CompareTo(object obj) {
            TimerItem other = obj as TimerItem;
            if (other == null) { return 1; }

            int result = ItemTypeID.CompareTo(other.ItemTypeID);
            if (result == 0) { result = ItemID.CompareTo(other.ItemID); }
            return result;
        }

        private static string FormatSpan(TimeSpan span) {
            return string.Format("{0}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }
    }
}
