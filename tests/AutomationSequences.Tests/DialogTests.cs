using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Vector.CANalyzer.AutomationSequences;
using Vector.Common.Forms;
using Xunit;

namespace AutomationSequences.Tests
{
    // Job 9: the selection dialog as the view opens it from its toolbar; each rule shows its error
    // mark and keeps the dialog open, and what the dialog returns reaches the host's service.
    public class DialogTests
    {
        /// <summary>The selection dialog's fields, as a user sees and fills them.</summary>
        private sealed class Dialog
        {
            public readonly AutomationSequenceSelectionDialog Form;
            public Dialog(AutomationSequenceSelectionDialog form) { Form = form; }

            public TextBox Name { get { return Ui.Field<TextBox>(Form, "mTbSequenceName"); } }
            public PathEdit File { get { return Ui.Field<PathEdit>(Form, "mPathEdit"); } }
            public bool FileShown { get { return Ui.Field<Panel>(Form, "mFilePanel").Visible; } }
            public CheckBox Record { get { return Ui.Field<CheckBox>(Form, "mCbRecordImmediately"); } }
            public string NameError { get { return Errors.GetError(Name); } }
            public string FileError { get { return Errors.GetError(File); } }
            private ErrorProvider Errors { get { return Ui.Field<ErrorProvider>(Form, "mErrorProvider"); } }

            public void Ok() { Ui.Field<Button>(Form, "mButtonOK").PerformClick(); }
            public void Cancel() { Ui.Field<Button>(Form, "mButtonCancel").PerformClick(); }
        }

        /// <summary>
        /// Clicks the item and answers the dialog it opens with the steps, one a timer tick. A step
        /// runs only while the dialog is still open, so a dialog that closes too early fails the
        /// test; the last step must close it. Returns the dialog once it has closed.
        /// </summary>
        private static AutomationSequenceSelectionDialog Answer(ToolStripItem item, params Action<Dialog>[] steps)
        {
            int done = 0;
            bool over = false;
            Exception failure = null;
            AutomationSequenceSelectionDialog shown = null;
            Action next = null;
            next = () => Ui.Answer<AutomationSequenceSelectionDialog>(form =>
            {
                if (over)
                {
                    return;
                }
                shown = form;
                try
                {
                    steps[done++](new Dialog(form));
                    Assert.True(done < steps.Length || form.DialogResult != DialogResult.None, "the last step leaves the dialog open");
                }
                catch (Exception e)
                {
                    failure = e;
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (done < steps.Length)
                {
                    next();
                }
            });
            next();
            Ui.Click(item);
            over = true;
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.True(done == steps.Length, "the dialog closed after step " + done + " of " + steps.Length);
            return shown;
        }

        private static void ShowTab(Ui ui, int index)
        {
            ui.Get<TabControl>("mSequencesTabControl").SelectedIndex = index;
            Ui.Pump();
        }

        // New macro: a free file name in the host's folder, the record box; an empty name and a
        // folder that does not exist keep the dialog open; a missing extension is appended and the
        // name, file and record choice reach the service.
        [Fact]
        public void NewMacroIsCheckedThenAddedWithItsExtension()
        {
            using (Ui ui = new Ui("full"))
            {
                File.WriteAllText(Path.Combine(ui.Folder, "Macro.asc"), "");
                ShowTab(ui, 1);
                ui.Form.StartMeasurement();

                AutomationSequenceSelectionDialog dialog = Answer(ui.Get<ToolStripButton>("mTSBtNewMacro"),
                    d =>
                    {
                        Assert.Equal("Macro1", d.Name.Text);
                        Assert.Equal(Path.Combine(ui.Folder, "Macro1.asc"), d.File.Path);
                        Assert.True(d.FileShown);
                        Assert.True(d.Record.Visible && d.Record.Checked);
                        d.Name.Text = "";
                        d.Ok();
                        Assert.Equal("The display name must be unique", d.NameError);
                    },
                    d =>
                    {
                        d.Name.Text = "Rec";
                        d.File.Path = Path.Combine(ui.Folder, "no such folder", "Rec.asc");
                        d.Ok();
                        Assert.Equal("", d.NameError);
                        Assert.Equal("The specified path does not exist.", d.FileError);
                    },
                    d =>
                    {
                        d.File.Path = Path.Combine(ui.Folder, "Rec");
                        d.Ok();
                        Assert.Equal("", d.FileError);
                    });

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                IAutomationSequence macro = Assert.Single(ui.Service.Macros);
                Assert.Equal("Rec", macro.Name);
                Assert.Equal(Path.Combine(ui.Folder, "Rec.asc"), macro.FileName);
                Assert.Equal((int)AutomationSequenceState.eRecording, macro.SequenceState);
            }
        }

        // Add macro: empty fields and no record box; the name follows the chosen file; a missing
        // file and a file already in the list keep the dialog open; both fields empty is cancel.
        [Fact]
        public void AddMacroNeedsAnExistingFileNotInTheList()
        {
            using (Ui ui = new Ui("full"))
            {
                string listed = Path.Combine(ui.Folder, "listed.asc");
                File.WriteAllText(listed, "");
                ui.Service.AddAutomationSequence(AutomationSequenceType.eMacro, "listed", listed);
                ShowTab(ui, 1);

                AutomationSequenceSelectionDialog dialog = Answer(ui.Get<ToolStripButton>("mTSBtAddMacro"),
                    d =>
                    {
                        Assert.Equal("", d.Name.Text);
                        Assert.Equal("", d.File.Path);
                        Assert.False(d.Record.Visible);
                        d.File.Path = Path.Combine(ui.Folder, "Missing.asc");
                        Assert.Equal("Missing", d.Name.Text);
                        d.Ok();
                        Assert.Equal("The specified file is not a supported format.", d.FileError);
                    },
                    d =>
                    {
                        d.File.Path = listed;
                        d.Ok();
                        Assert.Equal("Macro in list: \"" + listed + "\". Please choose another name. ", d.FileError);
                    },
                    d =>
                    {
                        d.Name.Text = "";
                        d.File.Path = "";
                        d.Ok();
                    });

                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Single(ui.Service.Macros);
            }
        }

        // New snippet module: a name that another module has, or a file already in the list, keeps
        // the dialog open.
        [Fact]
        public void NewSnippetModuleNeedsAUniqueNameAndFile()
        {
            using (Ui ui = new Ui("full"))
            {
                string module = ui.BuildSnippetModule("Mod", "public static class C { public static void F() { } }");
                ui.Service.AddAutomationSequence(AutomationSequenceType.eSnippetModule, "Mod", module);
                int entries = ui.Service.SnippetFunctions.Count;
                ShowTab(ui, 2);

                Answer(ui.Get<ToolStripButton>("mTSBtNewSnippet"),
                    d =>
                    {
                        Assert.Equal(Path.Combine(ui.Folder, "Snippet.dll"), d.File.Path);
                        d.Name.Text = "Mod";
                        d.Ok();
                        Assert.Equal("The display name must be unique.\nSnippet already contains an entry with display name \"Mod\".",
                            d.NameError.Replace("\r\n", "\n"));
                    },
                    d =>
                    {
                        d.Name.Text = "Other";
                        d.File.Path = module;
                        d.Ok();
                        Assert.Equal("", d.NameError);
                        Assert.Equal("Snippet in list: \"" + module + "\". Please choose another name. ", d.FileError);
                    },
                    d => d.Cancel());

                Assert.Equal(entries, ui.Service.SnippetFunctions.Count);
            }
        }
    }
}
