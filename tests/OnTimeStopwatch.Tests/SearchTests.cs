/*
 * Drives FrmSearch and FrmMain through reflection against the local server that StandInFixture
 * starts for this class. Each test sets combo boxes and text boxes directly, calls the form's
 * private handlers as if clicked, then reads the visible rows back with Rows. The program keeps
 * its session in statics, so each test signs in again rather than relying on an earlier test
 * having done so.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telrino.OnTime.Stopwatch;
using Xunit;

namespace OnTimeStopwatch.Tests
{
    public class SearchTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture server;

        public SearchTests(StandInFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Joins each row's second column and first column with a space, e.g. "Defect 1", and
        /// separates rows with "|", so one string checks both which rows are shown and their order.
        /// </summary>
        private static string Rows(ListView list)
        {
            return string.Join("|", list.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text + " " + r.Text));
        }

        /// <summary>
        /// The four integers are combo box indexes rather than ids, and each expected string lists
        /// the rows in display order.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, 0, "log", "Defect 1|Defect 2|Task 2|Incident 1")]
        [InlineData(0, 0, 0, 1, "log", "Defect 1|Incident 1")]
        [InlineData(2, 0, 0, 0, "", "Defect 3|Feature 2|Task 2")]
        [InlineData(0, 1, 1, 0, "", "Defect 1|Defect 3")]
        [InlineData(0, 3, 0, 0, "", "Task 1|Task 2")]
        public void SearchListsTheMatchingItemsAndHandsOnTheChosenOnes(int project, int type, int filter, int assignedTo, string text, string expected)
        {
            Ui.SignIn(server.Url, "alice", "secret").Close();
            FrmSearch search = new FrmSearch();
            search.Show();
            Ui.Field<ComboBox>(search, "cboProject").SelectedIndex = project;
            Ui.Field<ComboBox>(search, "cboItemType").SelectedIndex = type;
            Ui.Field<ComboBox>(search, "cboFilter").SelectedIndex = filter;
            Ui.Field<ComboBox>(search, "cboAssignedTo").SelectedIndex = assignedTo;
            Ui.Field<TextBox>(search, "txtSearch").Text = text;

            Ui.Click(search, "btnSearch_Click");

            ListView results = Ui.Field<ListView>(search, "lvwResults");
            Assert.Equal(expected, Rows(results));
            // Selects only the last row, so GetSelectedItems must give exactly one item (Single
            // throws otherwise), and it must match the last expected entry, e.g. "Incident 1" in
            // the first case.
            results.Items[results.Items.Count - 1].Selected = true;
            OnTimeItem chosen = search.GetSelectedItems().Single();
            Assert.Equal(expected.Split('|').Last(), chosen.ItemTypeName + " " + chosen.ItemNumber);
            search.Close();
        }

        [Fact]
        public void AColumnClickSortsByItAndASecondReversesIt()
        {
            Ui.SignIn(server.Url, "alice", "secret").Close();
            FrmSearch search = new FrmSearch();
            search.Show();
            Ui.Field<ComboBox>(search, "cboItemType").SelectedIndex = 1;
            Ui.Field<TextBox>(search, "txtSearch").Text = "";
            Ui.Click(search, "btnSearch_Click");
            ListView results = Ui.Field<ListView>(search, "lvwResults");

            // Priority sorts by the server's order (High 1, Medium 2, Low 3), not by name.
            Ui.Call(search, "lvwResults_ColumnClick", null, new ColumnClickEventArgs(4));
            Assert.Equal("Defect 1|Defect 3|Defect 2", Rows(results));
            // A second click on the same column gives exactly the reverse order.
            Ui.Call(search, "lvwResults_ColumnClick", null, new ColumnClickEventArgs(4));
            Assert.Equal("Defect 2|Defect 3|Defect 1", Rows(results));
            search.Close();
        }

        [Theory]
        [InlineData("Feature", "2", "Dark mode")]
        [InlineData("Incident", "1", "Customer cannot log in")]
        [InlineData("Feature", "99", null)]
        public void QuickAddAddsTheItemOfThatIdAndTypeAndNothingForAnUnknownId(string type, string id, string name)
        {
            FrmMain main = Ui.OpenTracker(server);
            Ui.Field<ToolStripComboBox>(main, "tscbQuickSearch").SelectedItem = type;
            Ui.Field<ToolStripTextBox>(main, "tstbQuickSearch").Text = id;

            // The lookup ends asynchronously, so this loop pumps Windows messages every 20 ms
            // until quickSearching clears or 10 seconds pass.
            Ui.Call(main, "tstbQuickSearch_KeyDown", null, new KeyEventArgs(Keys.Enter));
            DateTime until = DateTime.Now.AddSeconds(10);
            while (Ui.Field<bool>(main, "quickSearching") && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            ListView tracker = Ui.Field<ListView>(main, "lvwTracker");
            // This separates a lookup that timed out from one that finished and added nothing, as
            // for id 99.
            Assert.False(Ui.Field<bool>(main, "quickSearching"));
            Assert.Equal(name == null ? "" : type + " " + id, Rows(tracker));
            // The third column holds the item's name.
            if (name != null) Assert.Equal(name, tracker.Items[0].SubItems[2].Text);
            main.Close();
        }
    }
}
