using System;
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
        public void StopAllStopsEveryRunningRowAndLeavesTheOthers()
        {
            FrmMain main = Ui.OpenTracker(server);
            StopWatchSave.Instance.settings.AllowConcurrentTimers = true;
            ListViewItem a = Ui.AddRow(main, 1, "Crash");
            ListViewItem b = Ui.AddRow(main, 2, "Overlap");
            ListViewItem idle = Ui.AddRow(main, 3, "Offline");
            Ui.ClickOn(main, "tsbStart_Click", a, b);

            Ui.ClickOn(main, "tsmiStopAll_Click");

            Assert.True(((TimerItem)a.Tag).IsStopped());
            Assert.True(((TimerItem)b.Tag).IsStopped());
            Assert.True(((TimerItem)idle.Tag).IsNew());
            Assert.Equal("0 Items in Progress.", Ui.Field<ToolStripStatusLabel>(main, "tslStatus").Text);
            main.Close();
        }

        [Theory]
        [InlineData(RoundingType.None, "0.583")]
        [InlineData(RoundingType.Nearest, "0.500")]
        [InlineData(RoundingType.Up, "0.750")]
        [InlineData(RoundingType.Down, "0.500")]
        public void TheRoundingStoredBySettingsRoundsSubmittedTime(RoundingType rounding, string expected)
        {
            Ui.SignIn(server.Url, "alice", "secret").Close();
            FrmSettings settings = new FrmSettings();
            settings.Show();
            Ui.Field<ComboBox>(settings, "cboRounding").SelectedItem = rounding;
            Ui.Field<NumericUpDown>(settings, "nudInterval").Value = 15;
            Ui.Click(settings, "btnOk_Click");
            settings.Close();

            TimeUnit hours = new TimeUnit { id = 2, conversion_factor = 60 };
            TimeSpan worked = TimeSpan.FromMinutes(35);
            Assert.Equal(expected, OnTimeTimerMethods.RoundTotalTime(worked, hours));
            Assert.Equal(expected, Ui.Call(new FrmSubmit(), "Round", worked, hours));

            // What OK stored comes back from the save file.
            StopWatchSave.Instance = null;
            StopWatchSave.Load();
            StopWatchSave.Instance.locateUserInData();
            Assert.Equal(rounding, StopWatchSave.Instance.activeUserReference.Rounding);
            Assert.Equal(0.25, StopWatchSave.Instance.activeUserReference.RoundingInterval);
        }
    }
}
