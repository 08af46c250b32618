/*
 * Drives the sequences window through its tab control, grids, tool strip items and dialogs, then
 * checks the outcome on the service's sequence objects, on the host's standard output and on the
 * configuration's modified flag. Static helpers find a tab's grid, click items and cells, answer
 * the next selection dialog before the click that opens it, paint a grid to read what one cell
 * shows, and move the mouse to read a tooltip. Each test owns one Ui for an edition and disposes
 * it at the end. Start, Pause and Record only take effect after the form's measurement is started,
 * because the host sequence refuses to start or record without a running measurement. Host
 * commands arrive as console lines such as Edit visual sequence "v": opened in the editor, which
 * Calls collects for the assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Vector.CANalyzer.AutomationSequences;
using Vector.Common.Forms;
using Xunit;

namespace AutomationSequences.Tests
{
    // Jobs 2 to 6 (visual sequences and macros) and 14 (tooltips) of jobs.md through the window
    // the host stand-in shows, and the rules they rest on.
    public class GridJobTests
    {
        /// <summary>
        /// Kept as int because IAutomationSequence.SequenceState returns the state as an int, so
        /// Assert.Equal compares two ints.
        /// </summary>
        internal const int Stopped = (int)AutomationSequenceState.eStopped, Running = (int)AutomationSequenceState.eRunning;

        /// <summary>Selects the tab (its grid loads its rows once shown) and returns the grid on it.</summary>
        internal static T Show<T>(Ui ui, string grid, int tab)
        {
            // Selecting the tab and pumping messages lets the grid on it load its rows before it
            // is looked up; these tests use tab 0 for visual sequences, 1 for macros and 2 for
            // snippets.
            ui.Get<TabControl>("mSequencesTabControl").SelectedIndex = tab;
            Ui.Pump();
            return ui.Get<T>(grid);
        }

        internal static GridControl Control(AutomationSequencesGrid grid) => grid.mAutomationSequencesGridControl;
        internal static GridView View(GridControl control) => (GridView)control.MainView;
        /// <summary>
        /// The row object under the focused handle, compared with Assert.Same against the service's
        /// entry to prove which sequence is selected.
        /// </summary>
        internal static object Focused(GridControl control) => View(control).GetRow(View(control).FocusedRowHandle);
        internal static GridColumn Column(object grid, string name) => Ui.Field<GridColumn>(grid, name);
        internal static void Click(Ui ui, string item) => Ui.Click(ui.Get<ToolStripItem>(item));

        /// <summary>A macro whose file exists, or is missing.</summary>
        internal static IAutomationSequence AddMacro(Ui ui, string name, bool exists = true)
        {
            // The file goes into the Ui's folder with the .asc extension; with exists false
            // nothing is written, so the stopped macro reports eFileMissing, which the tooltip
            // test relies on.
            string file = Path.Combine(ui.Folder, name + ".asc");
            if (exists)
            {
                File.WriteAllText(file, "");
            }
            return ui.Service.AddAutomationSequence(AutomationSequenceType.eMacro, name, file);
        }

        /// <summary>The host's calls (its standard output) while act ran.</summary>
        internal static string Calls(Action act)
        {
            // Console output is redirected to a StringWriter only while act runs, so the result
            // holds only the host lines act caused; the previous writer is restored afterwards.
            TextWriter previous = Console.Out;
            StringWriter calls = new StringWriter();
            Console.SetOut(calls);
            act();
            Console.SetOut(previous);
            return calls.ToString();
        }

        /// <summary>True if act marked the host's configuration modified.</summary>
        internal static bool Modifies(Ui ui, Action act)
        {
            // Clearing first makes the result depend only on act, not on changes made while the
            // test was set up.
            ui.App.HostConfiguration.ClearModified();
            act();
            return ui.App.HostConfiguration.IsModified;
        }

        /// <summary>Paints the grid; returns a cell as drawn: text, buttons' states, overridden state.</summary>
        internal static string Drawn(GridControl control, int rowHandle, GridColumn column)
        {
            string drawn = null;
            // The handler keeps only the requested cell; every other visible cell is painted too
            // but ignored.
            RowCellCustomDrawEventHandler look = (sender, e) =>
            {
                ButtonEditViewInfo buttons = e.Cell.ViewInfo as ButtonEditViewInfo;
                if (e.RowHandle == rowHandle && e.Column == column)
                {
                    // Example: a control-buttons cell with empty text and three buttons gives "
                    // Normal Disabled Disabled", trimmed below to "Normal Disabled Disabled";
                    // image combo box cells give only their text, such as "Periodically", and the
                    // overridden state is appended only where the cell allows one.
                    drawn = e.DisplayText + ((buttons == null || column.ColumnEdit is RepositoryItemImageComboBox) ? "" : string.Concat(buttons.RightButtons.Select(b => " " + b.State)))
                        + (e.Cell.ViewInfo.AllowOverridedState ? " " + e.Cell.ViewInfo.OverridedState : "");
                }
            };
            View(control).CustomDrawCell += look;
            // Drawing the whole control into a throwaway bitmap raises CustomDrawCell for the
            // visible cells, which fills drawn; the handler is removed afterwards so later paints
            // cannot change the result.
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            }
            View(control).CustomDrawCell -= look;
            return drawn.Trim();
        }

        /// <summary>Moves the mouse to the point; returns the tooltip the grid was given.</summary>
        internal static ToolTipControlInfo Hover(GridControl control, Point point)
        {
            ToolTipControlInfo info = null;
            // info stays null when the grid offers no tooltip at that point, as for the state cell
            // of a macro whose file exists.
            ToolTipControllerGetActiveObjectInfoEventHandler look = (sender, e) => info = e.Info;
            control.ToolTipController.GetActiveObjectInfo += look;
            Ui.Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
            control.ToolTipController.GetActiveObjectInfo -= look;
            return info;
        }

        /// <summary>Answers the next selection dialog: look at its fields, set the file if given, press OK.</summary>
        internal static void AnswerOk(string file, Action<AutomationSequenceSelectionDialog> look = null)
        {
            // Must be called before the click that opens the dialog; look runs first, so it sees
            // the proposed name or path before file replaces the path.
            Ui.Answer<AutomationSequenceSelectionDialog>(d =>
            {
                look?.Invoke(d);
                if (file != null)
                {
                    Ui.Field<PathEdit>(d, "mPathEdit").Path = file;
                }
                Ui.Field<Button>(d, "mButtonOK").PerformClick();
            });
        }

        /// <summary>Types a name into the open name editor and presses Enter.</summary>
        internal static void TypeName(GridControl control, string name)
        {
            // The open editor must hold exactly one TextBox; Single throws otherwise and the test
            // fails there.
            TextBox box = View(control).ActiveEditor.Controls.OfType<TextBox>().Single();
            box.Text = name;
            Ui.Key(box, Keys.Enter);
        }

        internal static Point Middle(GridControl control, int rowHandle, GridColumn column)
        {
            // Integer halves: a cell at x 10 that is 75 pixels wide gives x 10 + 37 = 47.
            Rectangle r = View(control).GetCellBounds(rowHandle, column);
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        // Job 2: New (free default name, no file field) adds, selects and opens the sequence; Import
        // takes a file; Edit from toolbar, menu and Enter; Rename from the menu and in the name cell;
        // Remove from toolbar, menu and Delete; each change marks modified.
        [Fact]
        public void VisualSequencesAreCreatedImportedEditedRenamedAndRemoved()
        {
            using (Ui ui = new Ui("full"))
            {
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mVisualSequencesGrid", 0);
                GridControl control = Control(grid);
                string name = null, calls = null;
                bool fileField = true;
                // The look reads the proposed name and whether the file panel is shown, before OK
                // is pressed.
                AnswerOk(null, d => { name = Ui.Field<TextBox>(d, "mTbSequenceName").Text; fileField = Ui.Field<Panel>(d, "mFilePanel").Visible; });
                // The click's host lines are kept to prove that the new sequence is opened for
                // editing at once.
                Assert.True(Modifies(ui, () => calls = Calls(() => Click(ui, "mTSBtNewVisualSequence"))));
                // The first free default name; the second New below gets Visual_Sequence1 because
                // this entry still exists then.
                Assert.Equal("Visual_Sequence", name);
                Assert.False(fileField);
                Assert.Same(Assert.Single(ui.Service.VisualSequences), Focused(control));
                Assert.Contains("Edit visual sequence \"Visual_Sequence\": opened", calls);

                string file = Path.Combine(ui.Folder, "Template.vsq");
                File.WriteAllText(file, "");
                // The imported entry is named after its file without the extension, Template.vsq
                // giving Template.
                AnswerOk(file);
                Click(ui, "mNewFromTemplateToolStripMenuItem");
                IAutomationSequence imported = ui.Service.VisualSequences.Single(s => s.FileName == file);
                Assert.Equal("Template", imported.Name);
                Assert.Same(imported, Focused(control));
                calls = Calls(() =>
                {
                    Click(ui, "mTSBtEditVisualSequence");
                    Click(ui, "mEditVisualSequenceToolStripMenuItem");
                    // Toolbar, menu and Enter on the grid each give one Edit line, hence the count
                    // of 3 below.
                    Ui.Key(control, Keys.Enter);
                });
                Assert.Equal(3, Regex.Matches(calls, "Edit visual sequence \"Template\": opened").Count);

                // Rename from the menu opens the name editor in the focused row; TypeName commits
                // the new name with Enter.
                Click(ui, "mRenameVisualSequenceToolStripMenuItem");
                Assert.True(Modifies(ui, () => TypeName(control, "Alpha")));
                Assert.Equal("Alpha", imported.Name);
                // Two clicks in the name cell, the in-cell route to rename, leave an open editor
                // for TypeName to type into.
                Ui.ClickCell(control, 0, Column(grid, "colName"));
                Ui.ClickCell(control, 0, Column(grid, "colName"));
                TypeName(control, "Beta");
                Assert.Equal("Beta", imported.Name);

                AnswerOk(null, d => name = Ui.Field<TextBox>(d, "mTbSequenceName").Text);
                Click(ui, "mNewVisualSequenceToolStripMenuItem");
                Assert.Equal("Visual_Sequence1", name);
                // Three entries exist now (Visual_Sequence, Beta, Visual_Sequence1), so toolbar,
                // menu and Delete each remove one, each marking modified, and the list ends empty.
                Assert.True(Modifies(ui, () => Click(ui, "mTSBtRemoveVisualSequence")));
                Assert.True(Modifies(ui, () => Click(ui, "mRemoveVisualSequenceToolStripMenuItem")));
                Assert.True(Modifies(ui, () => Ui.Key(control, Keys.Delete)));
                Assert.Empty(ui.Service.VisualSequences);
            }
        }

        // Job 3: the row's Start, Pause and Stop act on it and are drawn by its permissions; Active,
        // Auto start and the repetition (once, periodically) are written back and mark modified.
        [Fact]
        public void VisualSequenceRunsAndIsConfiguredInItsRow()
        {
            using (Ui ui = new Ui("full"))
            {
                // A visual sequence has no file, so the empty file name never yields the
                // missing-file state.
                IAutomationSequence sequence = ui.Service.AddAutomationSequence(AutomationSequenceType.eVisualSequence, "v", "");
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mVisualSequencesGrid", 0);
                GridControl control = Control(grid);
                GridColumn buttons = Column(grid, "colControlButtons"), repetition = Column(grid, "colReplayRepetition");
                // Without a running measurement the host refuses Start, so the start button would
                // draw disabled.
                ui.Form.StartMeasurement();
                // Buttons in the order Start, Stop, Pause, as the states after each click show: a
                // stopped visual sequence may only start.
                Assert.Equal("Normal Disabled Disabled", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 0, 3);
                Assert.Equal(Running, sequence.SequenceState);
                // Running allows Stop and Pause but not another Start.
                Assert.Equal("Disabled Normal Normal", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 2, 3);
                Assert.Equal((int)AutomationSequenceState.ePaused, sequence.SequenceState);
                // Only a visual sequence may start again from pause, so Start is enabled here
                // while Pause is not.
                Assert.Equal("Normal Normal Disabled", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 1, 3);
                Assert.Equal(Stopped, sequence.SequenceState);

                // Active starts true and AutoStart false, so one click on each flips them to the
                // asserted values.
                Assert.True(Modifies(ui, () => Ui.ClickCell(control, 0, Column(grid, "colActive"))));
                Assert.False(sequence.Active);
                Assert.True(Modifies(ui, () => Ui.ClickCell(control, 0, Column(grid, "colAutoStart"))));
                Assert.True(sequence.AutoStart);
                Ui.ClickCell(control, 0, repetition);
                // A visual sequence offers only the repetition values 0 and 1; macros also take 2,
                // the user-defined repetition used in the macro test.
                Assert.Equal(new object[] { 0, 1 }, ((RepositoryItemImageComboBox)View(control).ActiveEditor.Properties).Items.Select(i => i.Value));
                Assert.True(Modifies(ui, () => View(control).ActiveEditor.EditValue = 1));
                Assert.Equal(1, sequence.ReplayRepetition);
                Assert.Equal("Periodically", Drawn(control, 0, repetition));
            }
        }

        // Job 4: New proposes a free file in the host's folder and may record at once; Add takes an
        // existing file and makes the macro read-only; Edit, Rename and Remove from the macro items.
        [Fact]
        public void MacrosAreCreatedRecordedAddedEditedRenamedAndRemoved()
        {
            using (Ui ui = new Ui("full"))
            {
                // An existing Macro.asc makes Macro1.asc the proposed file, the first free name in
                // the folder.
                File.WriteAllText(Path.Combine(ui.Folder, "Macro.asc"), "");
                ui.Form.StartMeasurement();
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mMacrosGrid", 1);
                GridControl control = Control(grid);
                string file = null;
                // Checking Record immediately makes the new macro start recording, which needs the
                // measurement started above.
                AnswerOk(null, d => { file = Ui.Field<PathEdit>(d, "mPathEdit").Path; Ui.Field<CheckBox>(d, "mCbRecordImmediately").Checked = true; });
                Assert.True(Modifies(ui, () => Click(ui, "mTSBtNewMacro")));
                Assert.Equal(Path.Combine(ui.Folder, "Macro1.asc"), file);
                IAutomationSequence recorded = Assert.Single(ui.Service.Macros);
                Assert.Equal((int)AutomationSequenceState.eRecording, recorded.SequenceState);
                Assert.Same(recorded, Focused(control));
                // Stop on a recording macro whose file does not exist yet writes that file, so it
                // exists afterwards.
                Ui.ClickCell(control, 0, Column(grid, "colControlButtons"), 1, 3);
                Assert.True(File.Exists(file));

                string existing = Path.Combine(ui.Folder, "Existing.asc");
                File.WriteAllText(existing, "");
                AnswerOk(existing);
                Assert.True(Modifies(ui, () => Click(ui, "mAddMacroToolStripMenuItem")));
                IAutomationSequence added = ui.Service.Macros.Single(m => m.FileName == existing);
                // A macro added from an existing file becomes read-only, unlike the recorded one.
                Assert.True(added.ReadOnly);
                Assert.Same(added, Focused(control));
                Assert.Contains("Edit macro \"Existing\": opened", Calls(() => Click(ui, "mEditMacroToolStripMenuItem")));
                Click(ui, "mRenameMacroToolStripMenuItem");
                Assert.True(Modifies(ui, () => TypeName(control, "Renamed")));
                Assert.Equal("Renamed", added.Name);
                // The details box caption follows the rename of the focused macro.
                Assert.Equal("Renamed", ui.Get<GroupBox>("mGBMacroDetails").Text);

                // Two macros exist, so the menu item and the Delete key remove one each.
                Assert.True(Modifies(ui, () => Click(ui, "mRemoveMacroToolStripMenuItem")));
                Assert.True(Modifies(ui, () => Ui.Key(control, Keys.Delete)));
                Assert.Empty(ui.Service.Macros);
            }
        }

        // Job 5: Start, Stop and Record act on the macro and are drawn by its permissions (a
        // read-only macro cannot record); a user-defined repetition shows its count in the cell.
        [Fact]
        public void MacroRunsRecordsAndShowsItsUserDefinedRepetition()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence macro = AddMacro(ui, "m");
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mMacrosGrid", 1);
                GridControl control = Control(grid);
                GridColumn buttons = Column(grid, "colControlButtons"), repetition = Column(grid, "colReplayRepetition");
                // Set before the cell edit so the drawn text can carry this count.
                macro.UserDefinedRepetition = 7;
                Ui.ClickCell(control, 0, repetition);
                // Value 2 is the user-defined repetition; its cell text then carries
                // UserDefinedRepetition in brackets.
                View(control).ActiveEditor.EditValue = 2;
                Assert.Equal(2, macro.ReplayRepetition);
                Assert.Equal("Periodically user defined (7)", Drawn(control, 0, repetition));

                // From here the buttons are Start, Stop and Record.
                ui.Form.StartMeasurement();
                // Stopped, its file present and not read-only: Start and Record are allowed, Stop
                // is not.
                Assert.Equal("Normal Disabled Normal", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 0, 3);
                Assert.Equal(Running, macro.SequenceState);
                // Record needs the macro stopped, so it draws disabled while the macro runs.
                Assert.Equal("Disabled Normal Disabled", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 1, 3);
                // Stop, then Record; the Stop that follows writes no file because AddMacro already
                // created one.
                Ui.ClickCell(control, 0, buttons, 2, 3);
                Assert.Equal((int)AutomationSequenceState.eRecording, macro.SequenceState);
                Ui.ClickCell(control, 0, buttons, 1, 3);
                Assert.Equal(Stopped, macro.SequenceState);

                // Read-only takes away the right to record, so the Record click is refused and the
                // state stays stopped.
                macro.ReadOnly = true;
                Assert.Equal("Normal Disabled Disabled", Drawn(control, 0, buttons));
                Ui.ClickCell(control, 0, buttons, 2, 3);
                Assert.Equal(Stopped, macro.SequenceState);
            }
        }

        // Job 6: the details box shows the selected macro (name fitted with "..."), its "no macro"
        // caption disabled without one, and its editors disabled while the macro runs.
        [Fact]
        public void MacroDetailsShowTheSelectedMacro()
        {
            using (Ui ui = new Ui("full"))
            {
                GroupBox details = ui.Get<GroupBox>("mGBMacroDetails");
                // With no macro the box shows its no-macro caption and is disabled.
                Assert.Equal("There has been no macro recorded yet.", details.Text);
                Assert.False(details.Enabled);
                AddMacro(ui, "a");
                IAutomationSequence macro = AddMacro(ui, new string('W', 200));
                // All values are set before the macros tab is shown, so the details editors read
                // them when it loads.
                macro.ReadOnly = macro.AnimateUserDefined = true;
                macro.UserDefinedAnimationPeriod = 70;
                macro.MacroRecordMode = (MacroRecordMode)2;
                macro.ReplayRepetition = 2;
                macro.UserDefinedRepetition = 9;
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mMacrosGrid", 1);
                // The first row is focused once the grid loads, so the box shows a.
                Assert.Equal("a", details.Text);
                Ui.ClickCell(Control(grid), 1, Column(grid, "colName"));
                Assert.True(details.Enabled);
                // A 200 character name does not fit, so the caption is cut and ends in an
                // ellipsis; what remains is a prefix of the name.
                Assert.EndsWith("...", details.Text);
                Assert.StartsWith(details.Text.TrimEnd('.'), macro.Name);
                // A read-only macro has its overwrite warning box disabled.
                Assert.False(ui.Get<CheckBox>("mCBWarnOverwrite").Enabled);
                Assert.Equal(70, ui.Get<NumericUpDown>("mNumAnimationTime").Value);
                Assert.Equal(9, ui.Get<NumericUpDown>("mNumReplayRepetition").Value);
                // The count is editable because ReplayRepetition 2 is the user-defined repetition.
                Assert.True(ui.Get<NumericUpDown>("mNumReplayRepetition").Enabled);

                ui.Form.StartMeasurement();
                // Starting the long-named macro in row 1 makes it non-idle, which disables every
                // detail editor.
                Ui.ClickCell(Control(grid), 1, Column(grid, "colControlButtons"), 0, 3);
                foreach (string editor in new[] { "mCBReadOnly", "mCBAnimated", "mNumAnimationTime", "mNumReplayRepetition", "mComboBoxRecordMode" })
                {
                    Assert.False(ui.Get<Control>(editor).Enabled, editor);
                }
            }
        }

        // Rule of job 6: each detail editor writes back to the macro and marks modified; the count
        // is written only for a user-defined repetition, rounded half up.
        [Fact]
        public void MacroDetailsAreSavedAndTheCountRounded()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence macro = AddMacro(ui, "m");
                Show<AutomationSequencesGrid>(ui, "mMacrosGrid", 1);
                NumericUpDown count = ui.Get<NumericUpDown>("mNumReplayRepetition");
                Assert.True(Modifies(ui, () => ui.Get<CheckBox>("mCBAnimated").Checked = true));
                Assert.True(macro.AnimateUserDefined);
                Assert.True(Modifies(ui, () => ui.Get<NumericUpDown>("mNumAnimationTime").Value = 500));
                Assert.Equal(500, macro.UserDefinedAnimationPeriod);
                Assert.True(Modifies(ui, () => ui.Get<ComboBox>("mComboBoxRecordMode").SelectedIndex = 1));
                Assert.Equal((MacroRecordMode)1, macro.MacroRecordMode);
                Assert.True(Modifies(ui, () => ui.Get<CheckBox>("mCBWarnOverwrite").Checked = false));
                Assert.False(macro.WarnOnOverwrite);
                Assert.True(Modifies(ui, () => ui.Get<CheckBox>("mCBReadOnly").Checked = true));
                Assert.True(macro.ReadOnly);
                Assert.False(ui.Get<CheckBox>("mCBWarnOverwrite").Enabled);

                // ReplayRepetition is still 0 here, so the count is not written and the initial 2
                // stays.
                count.Value = 5;
                Assert.Equal(2u, macro.UserDefinedRepetition);
                macro.ReplayRepetition = 2;
                // With the user-defined repetition, 2.6 rounds up to 3 and marks modified; 2.4
                // then rounds down to 2.
                Assert.True(Modifies(ui, () => count.Value = 2.6m));
                Assert.Equal(3u, macro.UserDefinedRepetition);
                count.Value = 2.4m;
                Assert.Equal(2u, macro.UserDefinedRepetition);
            }
        }

        // Job 14: a macro's name cell shows its file; a missing file gives a warning on the name and
        // state cells; a snippet module's group row shows its file, or a warning if it is missing.
        [Fact]
        public void HoveringShowsTheFileOrAWarning()
        {
            using (Ui ui = new Ui("full"))
            {
                // m has a file and n has none, so row 1 reports a missing file.
                string file = AddMacro(ui, "m").FileName, missing = AddMacro(ui, "n", false).FileName;
                // One built module with one function, and one whose dll is never written, so it
                // reports a missing file.
                string dll = ui.BuildSnippetModule("Tools", "public static class F { public static void G() { } }");
                ui.Service.AddAutomationSequence(AutomationSequenceType.eSnippetModule, "Tools", dll);
                ui.Service.AddAutomationSequence(AutomationSequenceType.eSnippetModule, "New", Path.Combine(ui.Folder, "New.dll"));
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mMacrosGrid", 1);
                GridControl control = Control(grid);
                GridColumn name = Column(grid, "colName"), state = Column(grid, "colSequenceState");
                ToolTipControlInfo tip = Hover(control, Middle(control, 0, name));
                Assert.Equal(file, tip.Text);
                Assert.Equal(ToolTipIconType.None, tip.IconType);
                // The state cell of a macro whose file exists shows no tooltip.
                Assert.Null(Hover(control, Middle(control, 0, state)));
                // For the missing file, both cells give its path as text and inside the title,
                // with a warning icon.
                foreach (GridColumn column in new[] { name, state })
                {
                    tip = Hover(control, Middle(control, 1, column));
                    Assert.Equal(missing, tip.Text);
                    Assert.Contains(missing, tip.Title);
                    Assert.Equal(ToolTipIconType.Warning, tip.IconType);
                }

                // Snippet modules appear as group rows, which XtraGrid gives negative handles;
                // here -2 is Tools and -1 is New, as the asserted texts show.
                control = Ui.Field<GridControl>(Show<SnippetsGrid>(ui, "mSnippetsGrid", 2), "mSnippetsGridControl");
                Assert.Equal(dll, Hover(control, SnippetTests.RowPoint(control, -2, 40)).Text);
                tip = Hover(control, SnippetTests.RowPoint(control, -1, 40));
                Assert.Equal(Path.Combine(ui.Folder, "New.dll"), tip.Text);
                // A module without its file shows its path with a title that starts with the
                // invalid-snippet message.
                Assert.StartsWith("Given path does not contain a valid snippet.", tip.Title);
            }
        }

        // Rule of jobs 2 to 5: a running sequence cannot be removed, renamed or edited from the items,
        // the Delete key or its cells.
        [Fact]
        public void RunningSequenceRefusesRemoveRenameAndCellEditing()
        {
            using (Ui ui = new Ui("full"))
            {
                IAutomationSequence sequence = ui.Service.AddAutomationSequence(AutomationSequenceType.eVisualSequence, "v", "");
                AutomationSequencesGrid grid = Show<AutomationSequencesGrid>(ui, "mVisualSequencesGrid", 0);
                GridControl control = Control(grid);
                ui.Form.StartMeasurement();
                // Starts it with the Start button; a running sequence is not idle, so the host
                // denies delete, edit and rename.
                Ui.ClickCell(control, 0, Column(grid, "colControlButtons"), 0, 3);
                Assert.Equal(Running, sequence.SequenceState);
                // Empty output proves the window sent no host command at all: the host's Edit
                // writes refused when called on a running sequence, so even a refused call would
                // have shown.
                string calls = Calls(() =>
                {
                    Click(ui, "mTSBtRemoveVisualSequence");
                    Click(ui, "mRemoveVisualSequenceToolStripMenuItem");
                    Click(ui, "mEditVisualSequenceToolStripMenuItem");
                    Click(ui, "mRenameVisualSequenceToolStripMenuItem");
                    Ui.Key(control, Keys.Delete);
                    // colName twice, the in-cell route to rename, yet no editor may open.
                    foreach (string column in new[] { "colActive", "colAutoStart", "colReplayRepetition", "colName", "colName" })
                    {
                        Ui.ClickCell(control, 0, Column(grid, column));
                    }
                });
                Assert.Equal("", calls);
                Assert.Null(View(control).ActiveEditor);
                // The list, the flags and the name stay unchanged after all these attempts.
                Assert.Single(ui.Service.VisualSequences);
                Assert.True(sequence.Active);
                Assert.False(sequence.AutoStart);
                Assert.Equal("v", sequence.Name);
            }
        }
    }
}
