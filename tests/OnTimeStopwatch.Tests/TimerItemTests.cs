/*
 * Tests TimerItem's start and stop bookkeeping, its text time log and its round trip through the
 * save file. Each test works on StopWatchSave.Instance, which the constructor loads. xUnit builds
 * a new class instance for every test, so that load runs before each one. The save test sets the
 * static OnTimeHandler.user and the active URL before calling locateUserInData, whose active
 * stored user holds the items that are saved.
 */
using System;
using System.Linq;
using System.Threading;
using Telrino.OnTime.Stopwatch;
using Xunit;

namespace OnTimeStopwatch.Tests
{
    public class TimerItemTests : IClassFixture<StandInFixture>
    {
        public TimerItemTests(StandInFixture server)
        {
            StopWatchSave.Load();
        }

        [Fact]
        public void StartStopStartAddsUpTheIntervalsAndLogsThem()
        {
            TimerItem item = new TimerItem(1, 1, "1", "Defect", "Crash", "Website", "High", 1);
            Assert.True(item.Start());
            Thread.Sleep(300);
            Assert.True(item.Stop());
            TimeSpan first = item.Duration;
            Assert.True(item.Start());
            // Start returns true only when it changes the state, so a second Start on a running
            // item returns false.
            Assert.False(item.Start());
            Thread.Sleep(300);

            Assert.True(item.IsRunning());
            // Duration adds the closed first interval to the still-open one, so it is at least the
            // first plus the 300 ms slept.
            Assert.True(item.Duration >= first + TimeSpan.FromMilliseconds(300));
            // Splitting on CRLF and taking each line's first word shows one log line per event, in
            // the order the events happened.
            Assert.Equal(new[] { "Start:", "Stop:", "Start:" }, item.TimeLog().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(' ')[0]));

            // ClearTimes returns the item to its new state, with no duration and an empty log.
            item.ClearTimes();
            Assert.True(item.IsNew());
            Assert.Equal(TimeSpan.Zero, item.Duration);
            Assert.Equal("", item.TimeLog());
        }

        [Fact]
        public void TimeLogShowsLocalDatesInTheChosenOrder()
        {
            TimerItem item = new TimerItem();
            // Times are kept in UTC and the log shows them in local time, so the expected text is
            // built with the same conversion.
            DateTime start = new DateTime(2026, 3, 4, 12, 0, 0, DateTimeKind.Utc);
            item.StartTimes.Add(start);
            string time = start.ToLocalTime().ToString("HH:mm:ss");

            // The setting changes only the date order, month first or day first; the time part is
            // HH:mm:ss either way.
            StopWatchSave.Instance.settings.UseMonthFirstDates = true;
            Assert.Equal("Start: " + start.ToLocalTime().ToString("MM/dd/yyyy") + " " + time + "\r\n", item.TimeLog());
            StopWatchSave.Instance.settings.UseMonthFirstDates = false;
            Assert.Equal("Start: " + start.ToLocalTime().ToString("dd/MM/yyyy") + " " + time + "\r\n", item.TimeLog());
        }

        [Fact]
        public void RunningAndStoppedItemsSurviveSaveAndLoad()
        {
            StopWatchSave.Instance.activeUrl = "http://saved";
            OnTimeHandler.user = new UserInformation { access_token = "a", data = new UserInformationData { id = 7 } };
            StopWatchSave.Instance.locateUserInData();
            TimerItem running = new TimerItem(1, 1, "1", "Defect", "Crash", "Website", "High", 1);
            TimerItem stopped = new TimerItem(2, 3, "2", "Task", "Notes", "Website", "Low", 3);
            running.Start();
            stopped.Start();
            stopped.Stop();
            StopWatchSave.Instance.activeUserReference.TimerItems.Add(running);
            StopWatchSave.Instance.activeUserReference.TimerItems.Add(stopped);

            StopWatchSave.Save();
            // Dropping the singleton makes Load rebuild everything from the file rather than reuse
            // the objects above.
            StopWatchSave.Instance = null;
            StopWatchSave.Load();
            StopWatchSave.Instance.locateUserInData();

            TimerItem[] loaded = StopWatchSave.Instance.activeUserReference.TimerItems.ToArray();
            // Items come back in the order they were added, running first.
            Assert.Equal(2, loaded.Length);
            Assert.True(loaded[0].IsRunning());
            Assert.True(loaded[1].IsStopped());
            // The JSON keeps times to the millisecond.
            Assert.Equal(running.TimeLog(), loaded[0].TimeLog());
            Assert.Equal(stopped.TimeLog(), loaded[1].TimeLog());
            // Start and stop can each lose up to a millisecond, so the stopped duration may differ
            // by about 2 ms at most.
            Assert.InRange((stopped.Duration - loaded[1].Duration).Duration(), TimeSpan.Zero, TimeSpan.FromMilliseconds(2));
            // CompareTo returning 0 means the loaded running item sorts equal to the one it was
            // saved from.
            Assert.Equal(0, loaded[0].CompareTo(running));
        }
    }
}
