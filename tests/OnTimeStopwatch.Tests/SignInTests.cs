/*
 * Signs in through the configuration and login forms against the class fixture's server, then
 * checks the static session in OnTimeHandler and the StopWatchSave singleton. The tests share
 * these statics, and later asserts compare the active stored user by reference, so each test
 * closes every form it opens. The last test reads the tray icon by reflection from a private
 * static field on Program.
 */
using System;
using System.IO;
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
            // Assert.Same checks identity: the active reference must be the very entry stored
            // under the saved URL with id 1, not an equal copy.
            Assert.Same(url.Users.Single(u => u.id == 1), StopWatchSave.Instance.activeUserReference);
            config.Close();
        }

        [Fact]
        public void ADamagedSaveFileIsReplacedByAFreshOne()
        {
            Ui.SignIn(server.Url, "alice", "secret").Close();
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telrino", "OnTime StopWatch", "13.2", "OnTimeStopWatch.config");
            string saved = File.ReadAllText(file);
            // Keeping only the first half of the text cuts the file off mid-content, so it can no
            // longer be read back as a whole save.
            File.WriteAllText(file, saved.Substring(0, saved.Length / 2));
            // Dropping the in-memory singleton leaves the damaged file on disk as the state the
            // next sign-in starts from.
            StopWatchSave.Instance = null;

            FrmConfig config = Ui.SignIn(server.Url, "alice", "secret");

            Assert.Equal(DialogResult.OK, config.DialogResult);
            // Each Single throws unless there is exactly one saved URL holding exactly one user,
            // so only a fresh entry passes.
            Assert.Same(StopWatchSave.Instance.SavedUrls.Single().Users.Single(), StopWatchSave.Instance.activeUserReference);
            config.Close();
        }

        [Theory]
        [InlineData("")]
        [InlineData("localhost:{0}")]
        public void AMistypedUrlIsRefusedInTheLoginForm(string url)
        {
            // string.Format ignores the port when the template has no placeholder, so the cases
            // are an empty URL and, for port 5000, "localhost:5000" with no scheme.
            FrmConfig config = Ui.SignIn(string.Format(url, new System.Uri(server.Url).Port), "alice", "secret");

            // Last picks the most recently opened login form, the one this sign-in raised.
            FrmLogin login = Application.OpenForms.OfType<FrmLogin>().Last();
            Assert.True(login.Visible);
            Assert.StartsWith("The sign-in was refused.", Ui.Field<Label>(login, "lblMessage").Text);
            Assert.NotEqual(DialogResult.OK, config.DialogResult);
            login.Close();
            config.Close();
        }

        [Fact]
        public void ASecondSignInThatIsRefusedOrCancelledKeepsTheSignedInUser()
        {
            FrmMain main = Ui.OpenTracker(server);
            ListViewItem row = Ui.AddRow(main, 1, "Crash");
            UserInformation alice = OnTimeHandler.user;
            StoredUser entry = StopWatchSave.Instance.activeUserReference;

            // Same host and port as the fixture but a wrong password, so the login form stays open
            // until it is cancelled.
            FrmConfig config = Ui.SignIn("http://localhost:" + new System.Uri(server.Url).Port, "alice", "wrong");
            FrmLogin login = Application.OpenForms.OfType<FrmLogin>().Last();
            Assert.True(login.Visible);
            Ui.Click(login, "btnCancel_Click");
            config.Close();

            // Neither the refusal nor the cancel may replace the session: user object, active URL
            // and stored entry must all be the ones from before.
            Assert.Same(alice, OnTimeHandler.user);
            Assert.Equal(1, OnTimeHandler.user.data.id);
            Assert.Equal(server.Url, StopWatchSave.Instance.activeUrl);
            Assert.Same(entry, StopWatchSave.Instance.activeUserReference);
            Ui.ClickOn(main, "tsbStart_Click", row);
            Assert.Equal(TimerItemState.Running, ((TimerItem)row.Tag).State);
            Assert.Contains(row.Tag, StopWatchSave.Instance.activeUserReference.TimerItems);
            main.Close();
        }

        [Fact]
        public void ARowStartedInTheTrackerIsSavedAndCountedInTheTray()
        {
            FrmMain main = Ui.OpenTracker(server);
            ListViewItem row = Ui.AddRow(main, 1, "Crash");
            Ui.ClickOn(main, "tsbStart_Click", row);

            Assert.Contains(row.Tag, StopWatchSave.Instance.activeUserReference.TimerItems);
            // GetValue takes null because the field is static.
            NotifyIcon tray = (NotifyIcon)typeof(Program).GetField("notifyIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("OnTime Stopwatch: 1 Task In Progress.", tray.Text);
            main.Close();
        }
    }
}
