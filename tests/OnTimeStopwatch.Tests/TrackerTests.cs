/*
 * Exercises FrmMain, FrmSettings and FrmSubmit through their named event handlers and private
 * controls, with the class fixture's server behind the session. Most tests open a tracker and add
 * rows whose Tag holds a TimerItem. They then fire handlers on those rows and read either the
 * item's state or a control's text. Settings such as AllowConcurrentTimers are set on the
 * StopWatchSave singleton directly, after the tracker is open and before any click. The rounding
 * test checks what the settings form's OK stored in two ways: through the rounding methods and
 * again after reloading the save file.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch;
using Xunit;

namespace OnTimeStopwatch.Tests
{
    public class TrackerTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture server;

        public TrackerTests(StandInFixture server)
        {
            this.server = server;
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void StartingASecondRowStopsTheFirstUnlessConcurrentTimersAreOn(bool concurrent, bool firstStillRuns)
        {
            FrmMain main = Ui.OpenTracker(server);
            StopWatchSave.Instance.settings.AllowConcurrentTimers = concurrent;
            // The warning is turned off so no message box opens between the two clicks.
            StopWatchSave.Instance.settings.ShowConcurrentTimersWarning = false;
            ListViewItem first = Ui.AddRow(main, 1, "Crash");
            ListViewItem second = Ui.AddRow(main, 2, "Overlap");

            Ui.ClickOn(main, "tsbStart_Click", first);
            Ui.ClickOn(main, "tsbStart_Click", second);

            Assert.Equal(firstStillRuns, ((TimerItem)first.Tag).IsRunning());
            Assert.Equal(!firstStillRuns, ((TimerItem)first.Tag).IsStopped());
            Assert.True(((TimerItem)second.Tag).IsRunning());
            main.Close();
        }

        [Fact]
        public void ASecondWindowClosesAfterThePrimaryOne()
        {
            FrmMain primary = Ui.OpenTracker(server);
            FrmMain other = new FrmMain();
            other.Show();

            // An exception while closing reaches the program as a thread exception.
            Exception thrown = null;
            ThreadExceptionEventHandler caught = (sender, e) => thrown = e.Exception;
            Application.ThreadException += caught;
            // The primary window closes first, and the second one must then still close without
            // raising.
            primary.Close();
            other.Close();
            // Application.ThreadException is static, so the handler is removed before asserting
            // and does not outlive this test.
            Application.ThreadException -= caught;

            Assert.Null(thrown);
        }

        [Fact]
        public void StopAllStopsEveryRunningRowAndLeavesTheOthers()
        {
            FrmMain main = Ui.OpenTracker(server);
            // Concurrent timers are on so that rows a and b are both running when Stop All is
            // clicked.
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            ListViewItem a = Ui.AddRow(main, 1, "Crash");
            ListViewItem b = Ui.AddRow(main, 2, "Overlap");
            ListViewItem idle = Ui.AddRow(main, 3, "Offline");
            Ui.ClickOn(main, "tsbStart_Click", a, b);

            Ui.ClickOn(main, "tsmiStopAll_Click");

            Assert.True(((TimerItem)a.Tag).IsStopped());
            Assert.True(((TimerItem)b.Tag).IsStopped());
            // A row that was never started stays new, so Stop All only touches running items.
            Assert.True(((TimerItem)idle.Tag).IsNew());
            // The status line counts running items, so after Stop All it reads zero.
            Assert.Equal("0 Items in Progress.", Ui.Field<ToolStripStatusLabel>(main, "tslStatus").Text);
            main.Close();
        }

        [Fact]
        public void AColumnClickSortsTheRowsAndASecondReversesThem()
        {
            FrmMain main = Ui.OpenTracker(server);
            Ui.AddRow(main, 1, "Beta");
            Ui.AddRow(main, 2, "Alpha");
            Ui.AddRow(main, 3, "Gamma");
            ListView tracker = Ui.Field<ListView>(main, "lvwTracker");

            // ColumnClickEventArgs(2) is the third column, the one holding the text each row was
            // added with; the first click sorts it ascending, Alpha|Beta|Gamma.
            Ui.Call(main, "lvwTracker_ColumnClick", null, new ColumnClickEventArgs(2));
            Assert.Equal("Alpha|Beta|Gamma", string.Join("|", tracker.Items.Cast<ListViewItem>().Select(r => r.SubItems[2].Text)));
            // Clicking the same column again reverses the order.
            Ui.Call(main, "lvwTracker_ColumnClick", null, new ColumnClickEventArgs(2));
            Assert.Equal("Gamma|Beta|Alpha", string.Join("|", tracker.Items.Cast<ListViewItem>().Select(r => r.SubItems[2].Text)));
            main.Close();
        }

        [Fact]
        public void TheDetailsPaneShowsTheTimeLogOfTheSelectedRows()
        {
            FrmMain main = Ui.OpenTracker(server);
            ListViewItem row = Ui.AddRow(main, 1, "Crash");
            Ui.ClickOn(main, "tsbStart_Click", row);
            Ui.ClickOn(main, "tsbStop_Click", row);
            RichTextBox details = Ui.Field<RichTextBox>(main, "txtSelectionInfo");

            // The pane shows the row's type and number on the first line, then the item's full
            // time log.
            Assert.Equal("Defect 1\r\n" + ((TimerItem)row.Tag).TimeLog(), details.Text);
            // Selecting the five characters of "Stop:" reads back that label's colour, which must
            // be red.
            details.Select(details.Text.IndexOf("Stop:"), 5);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), details.SelectionColor.ToArgb());

            // Hiding the pane is written to the settings object, not only to the screen.
            Ui.Click(main, "tsbToggleDetails_Click");
            Assert.False(StopWatchSave.Instance.settings.FrmMainShowDetails);
            main.Close();
        }

        [Fact]
        public void DefaultRestoresTheColumnWidths()
        {
            FrmMain main = Ui.OpenTracker(server);
            ListView tracker = Ui.Field<ListView>(main, "lvwTracker");
            tracker.Columns[2].Width = 300;

            Ui.Click(main, "tsbDefault_Click");

            // All eight columns, including the widened one, are back at these widths.
            Assert.Equal(new[] { 40, 60, 134, 70, 60, 75, 55, 70 }, tracker.Columns.Cast<ColumnHeader>().Select(c => c.Width));
            main.Close();
        }

        [Theory]
        [InlineData(RoundingType.None, "0.583")]
        [InlineData(RoundingType.Nearest, "0.500")]
        [InlineData(RoundingType.Up, "0.750")]
        [InlineData(RoundingType.Down, "0.500")]
        public void TheRoundingStoredBySettingsRoundsSubmittedTime(RoundingType rounding, string expected)
        {
            // Signing in first gives an active stored user for the settings form to write the
            // rounding into.
            Ui.SignIn(server.Url, "alice", "secret").Close();
            FrmSettings settings = new FrmSettings();
            settings.Show();
            Ui.Field<ComboBox>(settings, "cboRounding").SelectedItem = rounding;
            Ui.Field<NumericUpDown>(settings, "nudInterval").Value = 15;
            Ui.Click(settings, "btnOk_Click");
            settings.Close();

            // A conversion factor of 60 makes this unit hours counted in minutes, and the 15
            // entered above is a quarter hour. For 35 minutes, None gives 35/60 = 0.583, Nearest
            // gives 30 min = 0.500, Up gives 45 min = 0.750 and Down gives 30 min = 0.500.
            TimeUnit hours = new TimeUnit { id = 2, conversion_factor = 60 };
            TimeSpan worked = TimeSpan.FromMinutes(35);
            Assert.Equal(expected, OnTimeTimerMethods.RoundTotalTime(worked, hours));
            // FrmSubmit's private Round must produce the same string as the shared method.
            Assert.Equal(expected, Ui.Call(new FrmSubmit(), "Round", worked, hours));

            // What OK stored comes back from the save file.
            StopWatchSave.Instance = null;
            StopWatchSave.Load();
            StopWatchSave.Instance.locateUserInData();
            Assert.Equal(rounding, StopWatchSave.Instance.activeUserReference.Rounding);
            // The 15-minute interval comes back stored as 0.25 of an hour.
            Assert.Equal(0.25, StopWatchSave.Instance.activeUserReference.RoundingInterval);
        }
    }
}
