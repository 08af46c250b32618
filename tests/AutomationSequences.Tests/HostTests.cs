using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Host;
using Vector.CANalyzer.AutomationSequences;
using Xunit;

namespace AutomationSequences.Tests
{
    public class HostTests
    {
        /// <summary>Adds a stopped macro (its file exists), shows the macro tab and returns it.</summary>
        private static IAutomationSequence ShowMacro(Ui ui)
        {
            string file = Path.Combine(ui.Folder, "m.asc");
            File.WriteAllText(file, "");
            IAutomationSequence macro = ui.Service.AddAutomationSequence(AutomationSequenceType.eMacro, "m", file);
            ui.Get<TabControl>("mSequencesTabControl").SelectedIndex = 1;
            Ui.Pump();
            return macro;
        }

        private static void ClickStart(Ui ui)
        {
            AutomationSequencesGrid grid = ui.Get<AutomationSequencesGrid>("mMacrosGrid");
            Ui.ClickCell(grid.mAutomationSequencesGridControl, 0, Ui.Field<GridColumn>(grid, "colControlButtons"), 0, 3);
        }

        // Job 10: the host's measurement start and stop reach the view's buttons and permissions.
        [Fact]
        public void MeasurementStartAndStopRefreshTheView()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence macro = ShowMacro(ui);
                ToolStripButton debugMode = ui.Get<ToolStripButton>("mTSBtDebugModeSnippets");
                ToolStripButton remove = ui.Get<ToolStripButton>("mTSBtRemoveMacro");
                Assert.True(debugMode.Enabled);

                ui.Form.StartMeasurement();
                ClickStart(ui);
                Assert.Equal((int)AutomationSequenceState.eRunning, macro.SequenceState);
                Assert.False(debugMode.Enabled);
                Assert.False(remove.Enabled);

                ui.Form.StopMeasurement();
                Assert.Equal((int)AutomationSequenceState.eStopped, macro.SequenceState);
                Assert.True(debugMode.Enabled);
                Assert.True(remove.Enabled);
            }
        }

        // Job 11: while the configuration closes the view touches no sequence; once it opens again it does.
        [Fact]
        public void ClosingConfigurationKeepsTheViewOffTheSequences()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence macro = ShowMacro(ui);
                ui.Form.StartMeasurement();

                ui.App.HostConfiguration.RaiseConfigurationClosing();
                ClickStart(ui);
                Assert.Equal((int)AutomationSequenceState.eStopped, macro.SequenceState);

                ui.App.HostConfiguration.RaiseConfigurationOpened();
                ClickStart(ui);
                Assert.Equal((int)AutomationSequenceState.eRunning, macro.SequenceState);
            }
        }

        // Jobs 11 and 12: the selected tab is saved with the configuration and comes back on reload,
        // and the reloaded view works.
        [Fact]
        public void ReloadRestoresTheSelectedTab()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence macro = ShowMacro(ui);
                ui.Form.SaveConfiguration();
                Assert.DoesNotContain("*", ui.Form.Text);
                ui.Get<TabControl>("mSequencesTabControl").SelectedIndex = 0;

                Assert.True(ui.Form.ReloadConfiguration());
                Ui.Pump();
                Assert.Equal(1, ui.Get<TabControl>("mSequencesTabControl").SelectedIndex);

                Ui.Click(ui.Get<ToolStripButton>("mTSBtRemoveMacro"));
                Assert.Empty(ui.Service.Macros);
                Assert.EndsWith("*", ui.Form.Text);
            }
        }

        // Job 12: a saved tab that is missing, not an Int16 or out of its range falls back to the first tab.
        [Theory]
        [InlineData(null, 0)]
        [InlineData(1, 1)]
        [InlineData(100000, 0)]
        [InlineData("date", 0)]
        public void SavedTabFallsBackToTheFirst(object saved, int expected)
        {
            HostApplication app = HostApplication.Create("full", ".");
            SerializationInfo info = new SerializationInfo(typeof(ComponentWrapper), new FormatterConverter());
            info.AddValue("Application", app);
            if (saved != null)
            {
                info.AddValue("SelectedTabPage", "date".Equals(saved) ? (object)DateTime.Now : saved);
            }
            ComponentWrapper wrapper = new ComponentWrapper(info, new StreamingContext());
            Assert.Equal(expected, wrapper.SelectedTabPage);
        }

        // Job 13: F1 in the view asks the host for help topic 241.
        [Fact]
        public void F1AsksForHelpTopic241()
        {
            using (Ui ui = new Ui("full"))
            {
                ui.Form.ActiveControl = ui.Get<AutomationSequencesGrid>("mVisualSequencesGrid");
                ui.Form.RequestHelp();
                Assert.Equal(241u, ui.App.LastHelpTopic);
                Assert.Equal("Help topic 241", ui.Form.StatusText);
            }
        }
    }
}
