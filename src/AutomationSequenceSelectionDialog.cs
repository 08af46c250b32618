/*
 * Collects a name and a file path for a new or added automation sequence of one of three kinds,
 * and keeps the modal dialog open until both pass validation. The constructor stores the kind and
 * the new/add flag and, for new items, proposes a unique name and path. OnLoad then sets
 * visibility, size limits, title, icon and file filter for that kind. Clicking OK runs
 * DialogValidation, whose result becomes DialogResult, and each check marks bad fields through one
 * shared ErrorProvider. An empty name is filled from the chosen file's base name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vector.Common.Forms;

namespace Vector.CANalyzer.AutomationSequences
{
    public class AutomationSequenceSelectionDialog : Form
    {
        /// <summary>
        /// True when creating a new sequence, false when adding an existing one. It decides whether
        /// the file must already exist, whether a default name is proposed and whether the file
        /// panel or record checkbox changes.
        /// </summary>
        private bool mNewAutomationSequence;
        private AutomationSequenceType mAutomationSequenceType;
        /// <summary>
        /// Answers the duplicate name and duplicate file queries and supplies the default folder
        /// for proposed macro and snippet files.
        /// </summary>
        private IAutomationSequenceService mAutomationSequenceService;
        private IApplication mApplication;
        private IContainer components;
        private CheckBox mCbRecordImmediately;
        private Label mLabelFile;
        private Label mLabelName;
        private Button mButtonCancel;
        private Button mButtonOK;
        protected internal TextBox mTbSequenceName;
        private Panel mFilePanel;
        private Panel panel1;
        private ErrorProvider mErrorProvider;
        private PathEdit mPathEdit;

        public AutomationSequenceSelectionDialog(AutomationSequenceType sequenceType, bool newSequence, IAutomationSequenceService automationService, IApplication app)
        {
            mApplication = app;
            mAutomationSequenceType = sequenceType;
            mNewAutomationSequence = newSequence;
            mAutomationSequenceService = automationService;
            this.InitializeComponent();
            // Error icons sit to the left of both inputs.
            this.mErrorProvider.SetIconAlignment(this.mTbSequenceName, ErrorIconAlignment.MiddleLeft);
            this.mErrorProvider.SetIconAlignment(this.mPathEdit, ErrorIconAlignment.MiddleLeft);
            // When adding an existing sequence, no name or path is proposed and both fields start
            // empty.
            if (!this.mNewAutomationSequence)
                return;
            this.ResolveInitialName();
        }

        public string AutomationSequenceName
        {
            get
            {
                return this.mTbSequenceName.Text;
            }
        }

        public string FileName
        {
            get
            {
                return this.mPathEdit.Path;
            }
        }

        /// <summary>
        /// Returns the checkbox state even when the checkbox is hidden, so for kinds other than a
        /// new macro it reports the initial checked state set in InitializeComponent.
        /// </summary>
        public bool RecordMacroImmediatly
        {
            get
            {
                return this.mCbRecordImmediately.Checked;
            }
        }

        /// <summary>
        /// Shrinks the form by the panel's height so no blank gap remains. This must run before
        /// ApplyDialogSettings fixes the size limits, which capture the current height.
        /// </summary>
        private void HideFileSelectionPanel()
        {
            this.mFilePanel.Visible = false;
            this.Height -= this.mFilePanel.Height;
        }

        private void ApplyDialogSettings()
        {
            // The record checkbox is shown only for a new macro. A new visual sequence has no
            // file, so its path field is hidden and never checked.
            this.mCbRecordImmediately.Visible = false;
            if (this.mNewAutomationSequence)
            {
                if (this.mAutomationSequenceType == AutomationSequenceType.eVisualSequence)
                    this.HideFileSelectionPanel();
                else if (this.mAutomationSequenceType == AutomationSequenceType.eMacro)
                    this.mCbRecordImmediately.Visible = true;
            }
            // The current height becomes both the minimum and the maximum, so the user can resize
            // only horizontally.
            this.MinimumSize = new Size(this.Width, this.Height);
            this.MaximumSize = new Size(int.MaxValue, this.Height);
            switch (this.mAutomationSequenceType)
            {
                case AutomationSequenceType.eMacro:
                    this.Text = this.mNewAutomationSequence ? Properties.Resources.NewMacro : Properties.Resources.AddMacro;
                    this.Icon = Properties.Resources.MacroIcon;
                    break;
                case AutomationSequenceType.eVisualSequence:
                    this.Text = this.mNewAutomationSequence ? Properties.Resources.NewSequence : Properties.Resources.AddSequence;
                    this.Icon = Properties.Resources.VisualSequenceIcon;
                    break;
                case AutomationSequenceType.eSnippetModule:
                    this.Text = this.mNewAutomationSequence ? Properties.Resources.NewSnippet : Properties.Resources.AddSnippet;
                    this.Icon = Properties.Resources.SnippetIcon;
                    break;
            }
            // Existing files must exist (checked in IsValidFileName), but new files may not exist
            // yet, so the path picker itself does not demand an existing file.
            this.mPathEdit.Filter = AutomationSequenceSelectionDialog.GetFileFilterFromType(this.mAutomationSequenceType);
            this.mPathEdit.DefaultExtension = AutomationSequenceSelectionDialog.GetFileDefaultExtensionFromType(this.mAutomationSequenceType);
            this.mPathEdit.CheckFileExists = false;
        }

        /// <summary>
        /// Maps the inputs to a dialog result. Both fields empty gives Cancel, which closes the
        /// dialog as if cancelled; any failed check gives None, which keeps it open; otherwise OK
        /// closes it. The name check runs before the file check, so both can show errors only if
        /// the name passes.
        /// </summary>
        private DialogResult DialogValidation()
        {
            if (string.IsNullOrEmpty(this.mPathEdit.Path) && string.IsNullOrEmpty(this.mTbSequenceName.Text))
                return DialogResult.Cancel;
            if (!this.IsValidDisplayName())
                return DialogResult.None;
            if (!this.IsValidFile())
                return DialogResult.None;
            return DialogResult.OK;
        }

        private bool IsValidDisplayName()
        {
            // Clearing first makes the error icon reflect only this run's outcome.
            this.mErrorProvider.SetError(this.mTbSequenceName, string.Empty);
            if (string.IsNullOrEmpty(this.mTbSequenceName.Text))
            {
                this.mErrorProvider.SetError(this.mTbSequenceName, Properties.Resources.InvalidDisplayName);
                return false;
            }
            // Only snippet modules need a name that is unique within the service. Macros and
            // visual sequences accept any non-empty name.
            if (this.mAutomationSequenceType == AutomationSequenceType.eSnippetModule)
                return this.IsSnippetNameInList();
            return true;
        }

        private bool IsValidFile()
        {
            // A new file only needs an existing folder, while an added file must already exist.
            // Macro and snippet paths are then also rejected if the service already lists them.
            if (this.mFilePanel.Visible && !this.IsValidFileName(!this.mNewAutomationSequence))
                return false;
            if (this.mAutomationSequenceType == AutomationSequenceType.eMacro && this.IsMacroFileNameInList())
                return false;
            if (this.mAutomationSequenceType == AutomationSequenceType.eSnippetModule && this.IsSnippetFileNameInList())
                return false;
            return true;
        }

        /// <summary>
        /// Exceptions from the Path and File calls, for example for illegal path characters, are
        /// swallowed and end in the same error message as a plain failure.
        /// </summary>
        private bool IsValidFileName(bool fileMustExist)
        {
            try
            {
                this.mErrorProvider.SetError(this.mPathEdit, string.Empty);
                if (fileMustExist)
                {
                    if (File.Exists(this.mPathEdit.Path))
                        return true;
                }
                else
                {
                    string extension = Path.GetExtension(this.mPathEdit.Path);
                    if (string.IsNullOrEmpty(extension))
                    {
                        // Changes the path shown to the user. For example, a path with no
                        // extension gains a dot plus the kind's default extension before the
                        // folder check.
                        this.mPathEdit.Path += "." + AutomationSequenceSelectionDialog.GetFileDefaultExtensionFromType(this.mAutomationSequenceType);
                    }
                    // GetDirectoryName returns null for a root or a bare name, and
                    // Directory.Exists then reports false, so such a path fails.
                    string directoryName = Path.GetDirectoryName(this.mPathEdit.Path);
                    string fileName = Path.GetFileName(this.mPathEdit.Path);
                    if (Directory.Exists(directoryName) && !string.IsNullOrEmpty(fileName))
                        return true;
                }
            }
            catch (Exception)
            {
            }
            this.mErrorProvider.SetError(this.mPathEdit, fileMustExist ? Properties.Resources.InvalidFile : Properties.Resources.InvalidPath);
            return false;
        }

        private bool IsSnippetFileNameInList()
        {
            this.mErrorProvider.SetError(this.mPathEdit, string.Empty);
            if (this.mAutomationSequenceService.IsFileNameInList(this.mPathEdit.Path))
            {
                this.mErrorProvider.SetError(this.mPathEdit, string.Format(Properties.Resources.SnippetInList, this.mPathEdit.Path));
                return true;
            }
            return false;
        }

        private bool IsMacroFileNameInList()
        {
            this.mErrorProvider.SetError(this.mPathEdit, string.Empty);
            if (this.mAutomationSequenceService.IsFileNameInList(this.mPathEdit.Path))
            {
                this.mErrorProvider.SetError(this.mPathEdit, string.Format(Properties.Resources.MacroInList, this.mPathEdit.Path));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the service does not report the name for snippet modules, meaning the
        /// name is still free. It sets an error only when the name is taken.
        /// </summary>
        private bool IsSnippetNameInList()
        {
            if (!this.mAutomationSequenceService.IsNameInList(AutomationSequenceType.eSnippetModule, this.mTbSequenceName.Text))
                return true;
            this.mErrorProvider.SetError(this.mTbSequenceName, string.Format(Properties.Resources.SnippetDisplayNameNotUnique, this.mTbSequenceName.Text));
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Settings are applied before the Load event is raised, so Load handlers already see
            // the final title, size limits and filter.
            this.ApplyDialogSettings();
            base.OnLoad(e);
            this.mTbSequenceName.Focus();
        }

        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // The button has no DialogResult of its own (Mono closes a modal form as soon as a
            // button sets one); only the result set here closes it, so None keeps it open.
            this.DialogResult = this.DialogValidation();
        }

        /// <summary>
        /// The check re-runs only while an error is showing, so a corrected path clears its icon
        /// without errors appearing before OK. e.Cancel is never set, so focus can always leave the
        /// field.
        /// </summary>
        private void mPathEdit_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.mErrorProvider.GetError(this.mPathEdit)))
                this.IsValidFile();
            if (!string.IsNullOrEmpty(this.mTbSequenceName.Text))
                return;
            this.mTbSequenceName.Text = this.GetSafeFileNameWithoutExtension(this.mPathEdit.Path);
        }

        /// <summary>
        /// Fills the name only while it is empty, so a name the user typed or a proposed name is
        /// never overwritten.
        /// </summary>
        private void mPathEdit_PathChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.mTbSequenceName.Text))
                return;
            this.mTbSequenceName.Text = this.GetSafeFileNameWithoutExtension(this.mPathEdit.Path);
        }

        /// <summary>
        /// As with the path, re-checking happens only while an error is already shown.
        /// </summary>
        private void mTbSequenceName_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(this.mErrorProvider.GetError(this.mTbSequenceName)))
                return;
            this.IsValidDisplayName();
        }

        private void ResolveInitialName()
        {
            string displayNameFromType = AutomationSequenceSelectionDialog.GetDisplayNameFromType(this.mAutomationSequenceType);
            string name = displayNameFromType;
            // Macros and snippets get both a file and a name. The name is unique against files in
            // the default folder, and the visual-sequence branch instead checks it against the
            // service's existing sequence names.
            if (this.mAutomationSequenceType == AutomationSequenceType.eMacro || this.mAutomationSequenceType == AutomationSequenceType.eSnippetModule)
            {
                string fileDefaultExtensionFromType = AutomationSequenceSelectionDialog.GetFileDefaultExtensionFromType(this.mAutomationSequenceType);
                // The returned folder is joined to the name by plain concatenation, so any
                // trailing separator must already be part of it.
                string defaultPath = this.mAutomationSequenceService.GetDefaultPathByFileExtension(fileDefaultExtensionFromType);
                string extension = "." + fileDefaultExtensionFromType;
                // With default name X, if X and X1 both exist as files, the loop gives X1, then
                // X2, and stops because X2 does not exist. At most 99 suffixes are tried: X99 is
                // used without its own existence check.
                for (int num = 1; File.Exists(defaultPath + name + extension) && num < 100; ++num)
                    name = displayNameFromType + num.ToString();
                this.mPathEdit.Path = defaultPath + name + extension;
            }
            else
            {
                List<string> existingNames = new List<string>(this.mAutomationSequenceService.VisualSequences.Count);
                foreach (IAutomationSequence visualSequence in this.mAutomationSequenceService.VisualSequences)
                    existingNames.Add(visualSequence.Name);
                name = displayNameFromType;
                // The comparison is an exact string match and has no upper bound. If X and X1 are
                // taken, the name becomes X2.
                for (int index = 1; existingNames.Contains(name); ++index)
                    name = displayNameFromType + index.ToString();
            }
            this.mTbSequenceName.Text = name;
        }

        /// <summary>
        /// Returns an empty string when the path cannot be parsed, so the handlers that call it
        /// never throw. For example, a path ending in Test.asc yields Test.
        /// </summary>
        private string GetSafeFileNameWithoutExtension(string path)
        {
            string fileName = string.Empty;
            try
            {
                fileName = Path.GetFileNameWithoutExtension(path);
            }
            catch (Exception)
            {
            }
            return fileName;
        }

        private static string GetDisplayNameFromType(AutomationSequenceType type)
        {
            switch (type)
            {
                case AutomationSequenceType.eMacro:
                    return Properties.Resources.MacroDefaultName;
                case AutomationSequenceType.eVisualSequence:
                    return Properties.Resources.VisualSequenceDefaultName;
                // eSnippet is not a kind handled elsewhere here, but it maps to the same name,
                // filter and extension as eSnippetModule.
                case AutomationSequenceType.eSnippet:
                case AutomationSequenceType.eSnippetModule:
                    return Properties.Resources.SnippetDefaultName;
                default:
                    return "";
            }
        }

        private static string GetFileFilterFromType(AutomationSequenceType type)
        {
            switch (type)
            {
                case AutomationSequenceType.eMacro:
                    return Properties.Resources.FileFilterAscLogging;
                case AutomationSequenceType.eVisualSequence:
                    return Properties.Resources.FileFilterVisualSequenceFiles;
                case AutomationSequenceType.eSnippet:
                case AutomationSequenceType.eSnippetModule:
                    return Properties.Resources.FileFilterNetFiles;
                default:
                    return "*.*";
            }
        }

        private static string GetFileDefaultExtensionFromType(AutomationSequenceType type)
        {
            switch (type)
            {
                case AutomationSequenceType.eMacro:
                    return Properties.Resources.FileDefaultExtensionAsc;
                case AutomationSequenceType.eVisualSequence:
                    return Properties.Resources.FileDefaultExtensionVisualSequence;
                case AutomationSequenceType.eSnippet:
                case AutomationSequenceType.eSnippetModule:
                    return Properties.Resources.FileDefaultExtensionNet;
                default:
                    return "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider belongs to components, so it is released here together with the
            // form.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies the localized layout from the form's resources and wires
        /// the handlers. Enter maps to OK and Escape to Cancel through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AutomationSequenceSelectionDialog));
            this.mTbSequenceName = new TextBox();
            this.mCbRecordImmediately = new CheckBox();
            this.mLabelFile = new Label();
            this.mLabelName = new Label();
            this.mButtonCancel = new Button();
            this.mButtonOK = new Button();
            this.mFilePanel = new Panel();
            this.panel1 = new Panel();
            this.mErrorProvider = new ErrorProvider(this.components);
            this.mPathEdit = new PathEdit();
            this.mFilePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.mErrorProvider).BeginInit();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(this.mTbSequenceName, "mTbSequenceName");
            this.mTbSequenceName.Name = "mTbSequenceName";
            this.mTbSequenceName.Validating += new CancelEventHandler(this.mTbSequenceName_Validating);
            componentResourceManager.ApplyResources(this.mCbRecordImmediately, "mCbRecordImmediately");
            this.mCbRecordImmediately.Checked = true;
            this.mCbRecordImmediately.CheckState = CheckState.Checked;
            this.mCbRecordImmediately.Name = "mCbRecordImmediately";
            this.mCbRecordImmediately.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.mLabelFile, "mLabelFile");
            this.mLabelFile.Name = "mLabelFile";
            componentResourceManager.ApplyResources(this.mLabelName, "mLabelName");
            this.mLabelName.Name = "mLabelName";
            componentResourceManager.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = DialogResult.None;
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            this.mButtonOK.Click += new EventHandler(this.mButtonOK_Click);
            this.mFilePanel.BackColor = SystemColors.Control;
            this.mFilePanel.Controls.Add(this.mPathEdit);
            this.mFilePanel.Controls.Add(this.mCbRecordImmediately);
            this.mFilePanel.Controls.Add(this.mLabelFile);
            componentResourceManager.ApplyResources(this.mFilePanel, "mFilePanel");
            this.mFilePanel.Name = "mFilePanel";
            this.panel1.Controls.Add(this.mTbSequenceName);
            this.panel1.Controls.Add(this.mLabelName);
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.mErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.mErrorProvider.ContainerControl = this;
            this.mPathEdit.AutoValidate = AutoValidate.EnablePreventFocusChange;
            componentResourceManager.ApplyResources(this.mPathEdit, "mPathEdit");
            this.mPathEdit.Name = "mPathEdit";
            this.mPathEdit.Path = "";
            this.mPathEdit.PathChanged += new EventHandler(this.mPathEdit_PathChanged);
            this.mPathEdit.Validating += new CancelEventHandler(this.mPathEdit_Validating);
            this.AcceptButton = this.mButtonOK;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mFilePanel);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutomationSequenceSelectionDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.mFilePanel.ResumeLayout(false);
            this.mFilePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.mErrorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
