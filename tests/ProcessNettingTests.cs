/*
 * Drives the screen through its text boxes and tool strip, then checks the parameter row, the
 * boxes, the shown messages and the files written to the server folder. Typed text reaches the row
 * only when focus leaves its box. Each test builds a new form, but the message list and the
 * adapter's scheduled tasks and defaults are static, so tests run one at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Lib;
using Ice.Core;
using Ice.Lib.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Erp.UI.Proc.ProcessNetting.Tests
{
    // Each test opens the screen as the host does and works it through its controls.
    public class ProcessNettingTests : IDisposable
    {
        private readonly ProcessNettingForm form = new ProcessNettingForm(new Session());

        public ProcessNettingTests()
        {
            form.Show();
            // Show raises Load, which loads the first row; clearing the list afterwards leaves
            // only this test's messages.
            EpiMessageBox.Shown.Clear();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private DataView View
        {
            get { return form.Trans.ReportParmsView.dataView; }
        }

        private TextBox Box(string name)
        {
            return (TextBox)form.Controls.Find(name, true).Single();
        }

        // Types into a field and leaves it for the Browse button.
        private void Type(string name, string text)
        {
            // The box must be active so that moving ActiveControl off it raises its validation,
            // which writes the text into the row and then reloads the box from the row.
            form.ActiveControl = Box(name);
            Box(name).Text = text;
            form.ActiveControl = form.Controls.Find("btnLogFileName", true).Single();
        }

        private void Tool(string name)
        {
            form.Controls.OfType<ToolStrip>().Single().Items[name].PerformClick();
        }

        private static string ServerFile(string name)
        {
            return Path.Combine(ProcessExportFileHelper.ServerFolder, name);
        }

        [Fact]
        public void OpeningLoadsOneRowAndTheNettingIdFieldEditsItTrimmed()
        {
            Assert.Single(View);
            // Expected: the padding is trimmed both in the row and in the box, which shows the
            // row's value rather than what was typed.
            Type("txtNettingID", "  N1 ");
            Assert.Equal("N1", View[0]["NettingID"]);
            Assert.Equal("N1", Box("txtNettingID").Text);

            View.Table.Columns.Add("AgentSchedNum", typeof(long));
            View[0]["AgentSchedNum"] = 5L;
            View[0]["AgentSchedNum"] = DBNull.Value;
            Assert.Equal(DBNull.Value, View[0]["AgentSchedNum"]);
        }

        [Fact]
        public void LogFileNameBecomesALogNameInTheServerFolderUnlessEmpty()
        {
            // Expected: the display keeps just the file name with a .log extension, and
            // LogFileName is that name inside the server folder.
            Type("txtLogFileNameDisplay", "  C:\\temp\\net.txt ");
            Assert.Equal("net.log", Box("txtLogFileNameDisplay").Text);
            Assert.Equal(ServerFile("net.log"), View[0]["LogFileName"]);

            Type("txtLogFileNameDisplay", "run.LOG");
            Assert.Equal("run.log", View[0]["LogFileNameDisplay"]);

            Type("txtLogFileNameDisplay", "/var/tmp/kept.log");
            Assert.Equal("/var/tmp/kept.log", View[0]["LogFileNameDisplay"]);
            Assert.Equal(ServerFile("kept.log"), View[0]["LogFileName"]);

            // Blank text empties the display, but LogFileName keeps its previous server path.
            Type("txtLogFileNameDisplay", "  ");
            Assert.Equal("", View[0]["LogFileNameDisplay"]);
            Assert.Equal(ServerFile("kept.log"), View[0]["LogFileName"]);
        }

        [Fact]
        public void HelperFailureIsShownAndTheFieldGoesBack()
        {
            Type("txtLogFileNameDisplay", "old.log");
            // The helper's write to LogFileName now throws a ReadOnlyException naming the column;
            // the test expects that message shown once, with both the row and the box back at
            // old.log.
            View.Table.Columns["LogFileName"].ReadOnly = true;

            Type("txtLogFileNameDisplay", "new.txt");

            Assert.Contains("LogFileName", EpiMessageBox.Shown.Single());
            Assert.Equal("old.log", View[0]["LogFileNameDisplay"]);
            Assert.Equal("old.log", Box("txtLogFileNameDisplay").Text);
        }

        [Fact]
        public void BrowseWithoutARowDoesNothing()
        {
            View.Table.Clear();
            ((Button)form.Controls.Find("btnLogFileName", true).Single()).PerformClick();
            Assert.Empty(View);
            Assert.Empty(EpiMessageBox.Shown);
        }

        [Fact]
        public void SubmitWritesTheLogNamingTheNettingIdAndShowsAServerError()
        {
            // Deleting the file first means the later read proves that this run wrote it.
            File.Delete(ServerFile("submit7.log"));
            Tool("Submit");
            Assert.Equal("A log file name is required.", EpiMessageBox.Shown.Single());

            Type("txtNettingID", "N7");
            Type("txtLogFileNameDisplay", "submit7.txt");
            Tool("Submit");
            Assert.Contains("N7", File.ReadAllText(ServerFile("submit7.log")));
        }

        [Fact]
        public void RecallBringsBackTheScheduledValuesAndAnUnknownTaskIsShown()
        {
            Type("txtNettingID", "S1");
            // Schedule copies the row's values under the key SystemTaskAgent/0/1, and Recall
            // copies them back over S2.
            Tool("Schedule");
            Type("txtNettingID", "S2");
            Tool("Recall");
            Assert.Equal("S1", Box("txtNettingID").Text);

            // The key NoAgent/0/99 was never stored, so the adapter throws, Run shows the message
            // and the row keeps S1.
            form.Trans.GetParamsFromAgent("NoAgent", 0, 99);
            Assert.Contains("NoAgent", EpiMessageBox.Shown.Single());
            Assert.Equal("S1", View[0]["NettingID"]);
        }

        [Fact]
        public void LoadDefaultsBringsBackTheSavedValues()
        {
            Type("txtNettingID", "D1");
            Tool("Save Defaults");
            Type("txtNettingID", "D2");
            Tool("Load Defaults");
            Assert.Equal("D1", Box("txtNettingID").Text);
        }

        [Fact]
        public void ClearLeavesOneNewEmptyRow()
        {
            Type("txtNettingID", "C1");
            Type("txtLogFileNameDisplay", "clear.log");
            // Expected: one new row with DBNull columns, which the bound boxes show as empty text.
            Tool("Clear");
            Assert.Single(View);
            Assert.Equal(DBNull.Value, View[0]["NettingID"]);
            Assert.Equal("", Box("txtNettingID").Text);
            Assert.Equal("", Box("txtLogFileNameDisplay").Text);
        }

        [Fact]
        public void TokenListAnswersForAKnownTypeOnly()
        {
            // Only Date has a list here; any other type gives an empty string.
            Assert.Contains("Today", form.Trans.GetTokenList("Date"));
            Assert.Equal("", form.Trans.GetTokenList("NoSuchType"));
        }

        [Fact]
        public void ClosingRemovesTheColumnHandlerAndDisposeWithoutLoadIsReported()
        {
            DataRow row = View[0].Row;
            form.Close();
            row["LogFileNameDisplay"] = " after.txt ";
            Assert.Equal(" after.txt ", row["LogFileNameDisplay"]);
            Assert.Empty(EpiMessageBox.Shown);

            // A transaction disposed without ever being loaded is expected to show one message
            // built from EventDeregError and its full type name.
            new Transaction(new Session()).Dispose();
            Assert.Equal("EventDeregErrorErp.UI.Proc.ProcessNetting.Transaction", EpiMessageBox.Shown.Single());
        }
    }
}
