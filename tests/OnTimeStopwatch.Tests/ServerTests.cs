/*
 * Exercises FrmSubmit, OnTimeHandler and OnTimeTimerMethods against the local HTTP server,
 * checking both what the forms show and what the server holds afterwards, read back through
 * OnTimeHandler's GET calls. xUnit builds a new instance for each test, so the constructor signs
 * in as alice before every test. The server keeps posted work logs in memory for the fixture's
 * lifetime, so later reads see earlier posts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch;
using Xunit;

namespace OnTimeStopwatch.Tests
{
    public class ServerTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture server;

        public ServerTests(StandInFixture server)
        {
            this.server = server;
            Ui.SignIn(server.Url, "alice", "secret").Close();
        }

        /// <summary>
        /// Builds a TimerItem with one start and stop pair that ends now and spans exactly the
        /// given time, in the Stopped state. PreShow then takes that span as the time spent, e.g.
        /// 90 minutes shows as 1.500.
        /// </summary>
        private static TimerItem StoppedAfter(int itemTypeId, int itemId, TimeSpan worked)
        {
            TimerItem item = new TimerItem(itemId, itemTypeId, itemId.ToString(), "Item", "Name", "Website", "High", 1);
            DateTime stop = DateTime.UtcNow;
            item.StartTimes.Add(stop - worked);
            item.StopTimes.Add(stop);
            item.State = TimerItemState.Stopped;
            return item;
        }

        [Fact]
        public void SubmittingPostsTheWorkLogAndTheRemainingEstimateTheFormShowed()
        {
            FrmSubmit submit = new FrmSubmit();
            Assert.True(submit.PreShow(StoppedAfter((int)item_type.defects, 1, TimeSpan.FromMinutes(90))));
            // 8 h estimated, 1.5 h worked.
            Assert.Equal("1.500", Ui.Field<TextBox>(submit, "txtTimeSpent").Text);
            Assert.Equal("6.5", Ui.Field<TextBox>(submit, "remainingEstimatetxt").Text);
            // A change of unit converts the time spent.
            Ui.Field<ComboBox>(submit, "cboTimeUnits").SelectedIndex = 0;
            // With index 0, the same 90 minutes show as 90.000.
            Assert.Equal("90.000", Ui.Field<TextBox>(submit, "txtTimeSpent").Text);

            Ui.Click(submit, "btnOk_Click");

            Assert.Equal(DialogResult.OK, submit.DialogResult);
            // The defect is read back from the server after OK, so this checks what was posted,
            // not just what the form showed.
            Defect defect = OnTimeHandler.getDefectDataByID(1);
            Assert.Equal(6.5f, defect.remaining_duration.duration);
            Assert.Equal(2, defect.remaining_duration.time_unit.id);
        }

        private static double ActualMinutes(int defectId)
        {
            // Pulls the first actual_minutes value out of the defect's raw JSON. The pattern takes
            // only digits and dots.
            string json = OnTimeHandler.makeGetRequestRaw(string.Format("{0}/api/v2/defects/{1}?access_token={2}", StopWatchSave.Instance.activeUrl, defectId, OnTimeHandler.user.access_token));
            return double.Parse(Regex.Match(json, "\"actual_minutes\":([0-9.]+)").Groups[1].Value);
        }

        [Fact]
        public void AnEntryRefusedOnOkCanBeFixedAndIsPostedInTheUnitThenShown()
        {
            StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = 2;
            // The value is read first rather than assumed, because posts stay in the server's
            // memory across tests.
            double before = ActualMinutes(3);
            FrmSubmit submit = new FrmSubmit();
            Assert.True(submit.PreShow(StoppedAfter((int)item_type.defects, 3, TimeSpan.FromMinutes(30))));
            // The unit changes while the time spent is not a number, which is then fixed.
            Ui.Field<TextBox>(submit, "txtTimeSpent").Text = "x";
            Ui.Field<ComboBox>(submit, "cboTimeUnits").SelectedIndex = 0;
            Ui.Field<TextBox>(submit, "txtTimeSpent").Text = "90";
            Ui.Field<TextBox>(submit, "remainingEstimatetxt").Text = "x";

            // Only the remaining-estimate message appears, because "90" replaced the bad time
            // spent before OK. The form stays open and the minutes stay unchanged, so nothing was
            // posted.
            List<string> shown = Ui.Dismissing(() => Ui.Click(submit, "btnOk_Click"));

            Assert.Equal(new[] { "Please Enter a Number for the Remaining Estimate field." }, shown);
            Assert.False(submit.IsDisposed);
            Assert.Equal(before, ActualMinutes(3));
            Ui.Field<TextBox>(submit, "remainingEstimatetxt").Text = "1";
            Ui.Click(submit, "btnOk_Click");
            Assert.Equal(DialogResult.OK, submit.DialogResult);
            // The server multiplies the duration by the unit's conversion factor, so a rise of
            // exactly 90 shows that the unit at index 0 was the one posted.
            Assert.Equal(before + 90, ActualMinutes(3));
        }

        [Fact]
        public void ARefusedWorkLogDoesNotReturnOk()
        {
            // Signing in as bob replaces alice's session for this test only, until the next
            // constructor runs.
            Ui.SignIn(server.Url, "bob", "letmein").Close();
            FrmSubmit submit = new FrmSubmit();
            Assert.True(submit.PreShow(StoppedAfter((int)item_type.defects, 1, TimeSpan.FromMinutes(30))));

            List<string> shown = Ui.Dismissing(() => Ui.Click(submit, "btnOk_Click"));

            Assert.Equal(new[] { "You do not have authorization to post a worklog to this item." }, shown);
            Assert.NotEqual(DialogResult.OK, submit.DialogResult);
        }

        [Fact]
        public void AnUnreachableServerShowsItsMessageAndGivesNothing()
        {
            // Fetched while the server is still reachable, so GetOnTimeItems later gets a
            // non-empty list to look up.
            List<Item> earlier = OnTimeHandler.getAllItemsData(0, "", false, 0, 0);
            FrmSubmit submit = new FrmSubmit();
            Assert.True(submit.PreShow(StoppedAfter((int)item_type.defects, 2, TimeSpan.FromMinutes(30))));
            // FreePort gives a port with no listener, so every request after this fails to
            // connect.
            StopWatchSave.Instance.activeUrl = "http://127.0.0.1:" + StandInFixture.FreePort();

            List<string> shown = Ui.Dismissing(() =>
            {
                Assert.Empty(OnTimeHandler.getAllItemsData(0, "", false, 0, 0));
                Assert.Empty(OnTimeTimerMethods.GetOnTimeItems(earlier));
                Assert.Null(OnTimeHandler.getCorrectItemType("Defect"));
                Assert.Empty(OnTimeTimerMethods.GetWorklogTypes());
                // The dialog stays open, and posts once the server is back.
                Ui.Click(submit, "btnOk_Click");
                Assert.False(submit.IsDisposed);
                StopWatchSave.Instance.activeUrl = server.Url;
                Ui.Click(submit, "btnOk_Click");
            });

            // The four calls and the first OK together give five messages, all connection errors.
            // The second OK, made after the URL is restored, posts and sets OK.
            Assert.Equal(5, shown.Count);
            Assert.All(shown, text => Assert.StartsWith("An error occurred while trying to contact", text));
            Assert.Equal(DialogResult.OK, submit.DialogResult);
        }

        [Fact]
        public void AnItemWithoutAnEstimateShowsNoneInTheUsersUnit()
        {
            StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = 3;
            FrmSubmit submit = new FrmSubmit();
            Assert.True(submit.PreShow(StoppedAfter((int)item_type.features, 2, TimeSpan.FromMinutes(30))));

            // Feature 2 has no remaining estimate, so the form shows 0 with the label of unit 3.
            Assert.Equal("0", Ui.Field<TextBox>(submit, "remainingEstimatetxt").Text);
            Assert.Equal("d", Ui.Field<Label>(submit, "lblRemainingEstimateUnit").Text);
        }

        [Fact]
        public void ABadTokenIsNotGood()
        {
            // The server answers 401 for any token it never issued, so "bad" fails while the
            // constructor's token passes.
            Assert.True(OnTimeHandler.isAccessTokenGood());
            OnTimeHandler.user.access_token = "bad";
            Assert.False(OnTimeHandler.isAccessTokenGood());
        }

        [Theory]
        [InlineData(0, "LOG", false, 0, 0, "Customer cannot log in|Login page crashes on empty password|Menu overlaps the logo|Update the login screen text")]
        [InlineData(2, "", false, 0, 0, "App freezes when offline|Dark mode|Update the login screen text")]
        [InlineData(0, "", true, 4, 3, "Update the login screen text")]
        [InlineData(1, "", true, 1, 1, "Login page crashes on empty password")]
        public void AllItemsMatchTheTextTheProjectAndTheFilter(int projectId, string text, bool useFilters, int filterId, int filterType, string names)
        {
            var items = OnTimeHandler.getAllItemsData(projectId, text, useFilters, filterId, filterType);

            // The names are sorted before joining, so the server's order does not matter. "LOG"
            // also finds "log in", "Login" and "logo", because the server matches text without
            // regard to case.
            Assert.Equal(names, string.Join("|", items.Select(i => i.name).OrderBy(n => n)));
        }
    }
}
