using System.Linq;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch;
using Xunit;

namespace OnTimeStopwatch.Tests
{
    public class SignInTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture server;

        public SignInTests(StandInFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void SigningInSetsTheUserAndTheirStoredEntry()
        {
            FrmConfig config = Ui.SignIn(server.Url, "alice", "secret");

            Assert.Equal(DialogResult.OK, config.DialogResult);
            Assert.Equal(1, OnTimeHandler.user.data.id);
            Assert.True(OnTimeHandler.isAccessTokenGood());
            UrlSave url = StopWatchSave.Instance.SavedUrls.Single(u => u.Url == server.Url);
            Assert.Same(url.Users.Single(u => u.id == 1), StopWatchSave.Instance.activeUserReference);
            config.Close();
        }

        [Fact]
        public void AWrongPasswordLeavesNobodySignedIn()
        {
            FrmConfig config = Ui.SignIn(server.Url, "alice", "wrong");

            Assert.NotEqual(DialogResult.OK, config.DialogResult);
            Assert.Null(OnTimeHandler.user.data);
            Assert.Null(StopWatchSave.Instance.activeUserReference);
            Assert.Contains(Application.OpenForms.OfType<FrmLogin>(), f => f.Visible);
            Application.OpenForms.OfType<FrmLogin>().ToList().ForEach(f => f.Close());
            config.Close();
        }

        [Fact]
        public void ARowStartedInTheTrackerIsSavedAndCountedInTheTray()
        {
            FrmMain main = Ui.OpenTracker(server);
            ListViewItem row = Ui.AddRow(main, 1, "Crash");
            Ui.ClickOn(main, "tsbStart_Click", row);

            Assert.Contains(row.Tag, StopWatchSave.Instance.activeUserReference.TimerItems);
            NotifyIcon tray = (NotifyIcon)typeof(Program).GetField("notifyIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("OnTime Stopwatch: 1 Task In Progress.", tray.Text);
            main.Close();
        }
    }
}
