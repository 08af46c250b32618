using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Vector.CANalyzer.AutomationSequences;
using Xunit;
using static AutomationSequences.Tests.GridJobTests;

namespace AutomationSequences.Tests
{
    // Jobs 7 and 8 of jobs.md (snippets) through the window the host stand-in shows, and the rules
    // they rest on.
    public class SnippetTests
    {
        /// <summary>Shows the snippet tab with modules of this source (Funcs.Answer, Funcs.Hello) added by the host.</summary>
        private static GridControl Show(Ui ui, params string[] modules)
        {
            foreach (string module in modules)
            {
                string file = ui.BuildSnippetModule(module, "public static class Funcs { public static int Answer() { return 42; } public static void Hello() { } }");
                ui.Service.AddAutomationSequence(AutomationSequenceType.eSnippetModule, module, file);
            }
            return Ui.Field<GridControl>(Show<SnippetsGrid>(ui, "mSnippetsGrid", 2), "mSnippetsGridControl");
        }

        /// <summary>A point of the row at x (a group row's glyph lies left of x = 16).</summary>
        internal static Point RowPoint(GridControl control, int rowHandle, int x)
        {
            int y = Enumerable.Range(0, control.Height).First(i => View(control).CalcHitInfo(new Point(x, i)).RowHandle == rowHandle);
            return new Point(x, y + 5);
        }

        /// <summary>Presses the mouse on the glyph of a group row.</summary>
        private static void Toggle(GridControl control, int groupRowHandle)
        {
            Point point = RowPoint(control, groupRowHandle, 6);
            Ui.Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        /// <summary>The rows shown: a group row as +Module (expanded) or -Module, a data row by its name.</summary>
        private static string Shown(GridView view)
        {
            return string.Join(" ", Enumerable.Range(0, view.RowCount).Select(view.GetVisibleRowHandle).Select(h =>
                view.IsGroupRow(h) ? (view.GetRowExpanded(h) ? "+" : "-") + ((IAutomationSequence)view.GetRow(h)).SnippetModuleName : ((IAutomationSequence)view.GetRow(h)).Name));
        }

        private static int Row(GridControl control, string module, string name)
        {
            return Enumerable.Range(0, View(control).DataRowCount).Single(h =>
                View(control).GetRow(h) is IAutomationSequence s && s.SnippetModuleName == module && s.Name == name);
        }

        private static GridColumn Column(Ui ui, string name)
        {
            return GridJobTests.Column(ui.Get<SnippetsGrid>("mSnippetsGrid"), name);
        }

        /// <summary>Runs act, pressing the button of any message box it shows; returns the message or null.</summary>
        private static string Confirm(string button, Action act)
        {
            string message = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box != null)
                    {
                        message = Ui.Field<string>(box, "msgbox_text");
                        Ui.Field<Button[]>(box, "buttons").First(b => b != null && b.Text == button).PerformClick();
                    }
                };
                timer.Start();
                act();
            }
            return message;
        }

        // Job 7: an added module and a new one are grouped with their functions and their group
        // expanded; Edit and Compile act on the selected row; a function row's Start runs it and is
        // disabled where starting is not allowed.
        [Fact]
        public void SnippetModulesAreAddedCreatedEditedCompiledAndStarted()
        {
            using (Ui ui = new Ui("full"))
            {
                GridControl control = Show(ui);
                AnswerOk(ui.BuildSnippetModule("Tools", "public static class Funcs { public static int Answer() { return 42; } }"));
                Assert.True(Modifies(ui, () => Click(ui, "mTSBtAddSnippet")));
                Assert.Equal("+Tools Funcs.Answer Tools", Shown(View(control)));
                string name = null;
                AnswerOk(null, d => name = Ui.Field<TextBox>(d, "mTbSequenceName").Text);
                Click(ui, "mNewSnippetToolStripMenuItem");
                Assert.Equal("Snippet", name);
                Assert.Equal("+Snippet Snippet -Tools", Shown(View(control)));

                Toggle(control, -2);
                Ui.ClickCell(control, Row(control, "Tools", "Funcs.Answer"), Column(ui, "colName"));
                string calls = Calls(() =>
                {
                    Click(ui, "mTSBtEditSnippet");
                    Click(ui, "mCompileSnippetToolStripMenuItem");
                });
                Assert.Contains("Edit snippet \"Funcs.Answer\": opened", calls);
                Assert.Contains("Compile snippet \"Funcs.Answer\": 1 functions", calls);

                GridColumn start = Column(ui, "colSnippetControl");
                int answer = Row(control, "Tools", "Funcs.Answer"), module = Row(control, "Tools", "Tools");
                Assert.Equal("Disabled", Drawn(control, answer, start));
                ui.Form.StartMeasurement();
                Assert.Equal("Normal", Drawn(control, answer, start));
                Assert.Equal("Disabled", Drawn(control, module, start));
                calls = Calls(() =>
                {
                    Ui.ClickCell(control, module, start);
                    Ui.ClickCell(control, answer, start);
                });
                Assert.Equal("Start snippet \"Funcs.Answer\": returned 42", calls.Trim());
            }
        }

        // Job 8: the debug mode toggle writes the service's value, shows it again when the
        // measurement starts, and is disabled while the measurement runs.
        [Fact]
        public void DebugModeToggleWritesTheServiceAndLocksDuringMeasurement()
        {
            using (Ui ui = new Ui("full"))
            {
                Show(ui);
                ToolStripButton debug = ui.Get<ToolStripButton>("mTSBtDebugModeSnippets");
                Ui.Click(debug);
                Assert.True(ui.Service.LoadSnippetsInAppDomains);
                Assert.True(debug.Checked);
                ui.Service.LoadSnippetsInAppDomains = false;
                ui.Form.StartMeasurement();
                Assert.False(debug.Checked);
                Assert.False(debug.Enabled);
                Ui.Click(debug);
                Assert.False(ui.Service.LoadSnippetsInAppDomains);
                ui.Form.StopMeasurement();
                Ui.Click(debug);
                Assert.True(ui.Service.LoadSnippetsInAppDomains);
            }
        }

        // Rule of job 7: removing a function row asks, naming the file, and Cancel keeps it; OK
        // removes the module's rows; removing a module row does not ask.
        [Fact]
        public void RemovingAFunctionRowAsksAndAModuleRowDoesNot()
        {
            using (Ui ui = new Ui("full"))
            {
                GridControl control = Show(ui, "First", "Second");
                Toggle(control, -2);
                Ui.ClickCell(control, Row(control, "Second", "Funcs.Hello"), Column(ui, "colName"));
                Assert.Contains("Second.dll", Confirm("Cancel", () => Click(ui, "mTSBtRemoveSnippet")));
                Assert.Equal(6, ui.Service.SnippetFunctions.Count);
                Assert.NotNull(Confirm("OK", () => Ui.Key(control, Keys.Delete)));
                Assert.Equal("-First", Shown(View(control)));

                Assert.True(View(control).IsGroupRow(View(control).FocusedRowHandle));
                Assert.Null(Confirm("Cancel", () => Click(ui, "mRemoveSnippetToolStripMenuItem")));
                Assert.Empty(ui.Service.SnippetFunctions);
            }
        }

        // Rule of job 7: the expanded groups and the focused row stay as they were across the
        // service's SnippetsChanging and SnippetsChanged.
        [Fact]
        public void ExpandedGroupsAndFocusSurviveSnippetChanges()
        {
            using (Ui ui = new Ui("full"))
            {
                GridControl control = Show(ui, "A", "B");
                Toggle(control, -1);
                Toggle(control, -2);
                int hello = Row(control, "B", "Funcs.Hello");
                Ui.ClickCell(control, hello, Column(ui, "colName"));
                object focused = Focused(control);

                Show(ui, "C");
                Assert.Equal("+A A Funcs.Answer Funcs.Hello +B B Funcs.Answer Funcs.Hello -C", Shown(View(control)));
                Assert.Equal(hello, View(control).FocusedRowHandle);
                Assert.Same(focused, Focused(control));
            }
        }
    }
}
