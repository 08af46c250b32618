namespace Vector.CANalyzer.AutomationSequences
{
    partial class AutomationSequencesMainView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomationSequencesMainView));
            this.mSequencesTabControl = new System.Windows.Forms.TabControl();
            this.mPageVisualSequences = new System.Windows.Forms.TabPage();
            this.mVisualSequencesGrid = new AutomationSequencesGrid();
            this.mVisualSequencesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mNewVisualSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mNewFromTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mEditVisualSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRenameVisualSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mRemoveVisualSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTSVisualSequence = new System.Windows.Forms.ToolStrip();
            this.mTSBtNewVisualSequence = new System.Windows.Forms.ToolStripButton();
            this.mTSBtImportVisualSequence = new System.Windows.Forms.ToolStripButton();
            this.mTSBtRemoveVisualSequence = new System.Windows.Forms.ToolStripButton();
            this.mTSBtEditVisualSequence = new System.Windows.Forms.ToolStripButton();
            this.mPageMacros = new System.Windows.Forms.TabPage();
            this.mGBMacroDetails = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mNumAnimationTime = new System.Windows.Forms.NumericUpDown();
            this.mLbExecute = new System.Windows.Forms.Label();
            this.mCBAnimated = new System.Windows.Forms.CheckBox();
            this.mNumReplayRepetition = new System.Windows.Forms.NumericUpDown();
            this.mLbUserDefinedRepetition = new System.Windows.Forms.Label();
            this.mComboBoxRecordMode = new System.Windows.Forms.ComboBox();
            this.mCBWarnOverwrite = new System.Windows.Forms.CheckBox();
            this.mCBReadOnly = new System.Windows.Forms.CheckBox();
            this.mTSMacros = new System.Windows.Forms.ToolStrip();
            this.mTSBtNewMacro = new System.Windows.Forms.ToolStripButton();
            this.mTSBtAddMacro = new System.Windows.Forms.ToolStripButton();
            this.mTSBtRemoveMacro = new System.Windows.Forms.ToolStripButton();
            this.mTSBtEditMacro = new System.Windows.Forms.ToolStripButton();
            this.mMacrosGrid = new AutomationSequencesGrid();
            this.mMacrosContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mNewMacroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddMacroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mEditMacroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRenameMacroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mRemoveMacroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mPageSnippets = new System.Windows.Forms.TabPage();
            this.mSnippetsGrid = new SnippetsGrid();
            this.mSnippetsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mNewSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAddSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mEditSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCompileSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mRemoveSnippetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTSSnippets = new System.Windows.Forms.ToolStrip();
            this.mTSBtNewSnippet = new System.Windows.Forms.ToolStripButton();
            this.mTSBtAddSnippet = new System.Windows.Forms.ToolStripButton();
            this.mTSBtRemoveSnippet = new System.Windows.Forms.ToolStripButton();
            this.mTSBtEditSnippet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mTSBtCompileSnippet = new System.Windows.Forms.ToolStripButton();
            this.mTSBtDebugModeSnippets = new System.Windows.Forms.ToolStripButton();
            this.mImageListAutomationTypes = new System.Windows.Forms.ImageList(this.components);
            this.mToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.mSequencesTabControl.SuspendLayout();
            this.mPageVisualSequences.SuspendLayout();
            this.mVisualSequencesContextMenuStrip.SuspendLayout();
            this.mTSVisualSequence.SuspendLayout();
            this.mPageMacros.SuspendLayout();
            this.mGBMacroDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumAnimationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumReplayRepetition)).BeginInit();
            this.mTSMacros.SuspendLayout();
            this.mMacrosContextMenuStrip.SuspendLayout();
            this.mPageSnippets.SuspendLayout();
            this.mSnippetsContextMenuStrip.SuspendLayout();
            this.mTSSnippets.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSequencesTabControl
            // 
            this.mSequencesTabControl.Controls.Add(this.mPageVisualSequences);
            this.mSequencesTabControl.Controls.Add(this.mPageMacros);
            this.mSequencesTabControl.Controls.Add(this.mPageSnippets);
            resources.ApplyResources(this.mSequencesTabControl, "mSequencesTabControl");
            this.mSequencesTabControl.ImageList = this.mImageListAutomationTypes;
            this.mSequencesTabControl.Name = "mSequencesTabControl";
            this.mSequencesTabControl.SelectedIndex = 0;
            this.mSequencesTabControl.SelectedIndexChanged += new System.EventHandler(this.mSequencesTabControl_SelectedIndexChanged);
            // 
            // mPageVisualSequences
            // 
            resources.ApplyResources(this.mPageVisualSequences, "mPageVisualSequences");
            this.mPageVisualSequences.Controls.Add(this.mVisualSequencesGrid);
            this.mPageVisualSequences.Controls.Add(this.mTSVisualSequence);
            this.mPageVisualSequences.Name = "mPageVisualSequences";
            this.mPageVisualSequences.UseVisualStyleBackColor = true;
            // 
            // mVisualSequencesGrid
            // 
            resources.ApplyResources(this.mVisualSequencesGrid, "mVisualSequencesGrid");
            this.mVisualSequencesGrid.AutomationSequenceType = AutomationSequenceType.eVisualSequence;
            this.mVisualSequencesGrid.ContextMenuStrip = this.mVisualSequencesContextMenuStrip;
            this.mVisualSequencesGrid.Name = "mVisualSequencesGrid";
            this.mVisualSequencesGrid.SelectedAutomationSequenceChanged += new System.EventHandler(this.mVisualSequencesGrid_SelectedAutomationSequenceChanged);
            this.mVisualSequencesGrid.SelectedAutomationSequenceReconfigured += new System.EventHandler(this.mVisualSequencesGrid_SelectedAutomationSequenceReconfigured);
            this.mVisualSequencesGrid.RemoveSelectedAutomationSequence += new System.EventHandler(this.mVisualSequencesGrid_RemoveSelectedAutomationSequence);
            // 
            // mVisualSequencesContextMenuStrip
            // 
            this.mVisualSequencesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewVisualSequenceToolStripMenuItem,
            this.mNewFromTemplateToolStripMenuItem,
            this.toolStripMenuItem3,
            this.mEditVisualSequenceToolStripMenuItem,
            this.mRenameVisualSequenceToolStripMenuItem,
            this.toolStripMenuItem4,
            this.mRemoveVisualSequenceToolStripMenuItem});
            this.mVisualSequencesContextMenuStrip.Name = "mVisualSequencesContextMenuStrip";
            resources.ApplyResources(this.mVisualSequencesContextMenuStrip, "mVisualSequencesContextMenuStrip");
            this.mVisualSequencesContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mVisualSequencesContextMenuStrip_Opening);
            this.mVisualSequencesContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.VisualSequenceItemClicked);
            // 
            // mNewVisualSequenceToolStripMenuItem
            // 
            this.mNewVisualSequenceToolStripMenuItem.Name = "mNewVisualSequenceToolStripMenuItem";
            resources.ApplyResources(this.mNewVisualSequenceToolStripMenuItem, "mNewVisualSequenceToolStripMenuItem");
            // 
            // mNewFromTemplateToolStripMenuItem
            // 
            this.mNewFromTemplateToolStripMenuItem.Name = "mNewFromTemplateToolStripMenuItem";
            resources.ApplyResources(this.mNewFromTemplateToolStripMenuItem, "mNewFromTemplateToolStripMenuItem");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // mEditVisualSequenceToolStripMenuItem
            // 
            this.mEditVisualSequenceToolStripMenuItem.Name = "mEditVisualSequenceToolStripMenuItem";
            resources.ApplyResources(this.mEditVisualSequenceToolStripMenuItem, "mEditVisualSequenceToolStripMenuItem");
            // 
            // mRenameVisualSequenceToolStripMenuItem
            // 
            this.mRenameVisualSequenceToolStripMenuItem.Name = "mRenameVisualSequenceToolStripMenuItem";
            resources.ApplyResources(this.mRenameVisualSequenceToolStripMenuItem, "mRenameVisualSequenceToolStripMenuItem");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // mRemoveVisualSequenceToolStripMenuItem
            // 
            this.mRemoveVisualSequenceToolStripMenuItem.Name = "mRemoveVisualSequenceToolStripMenuItem";
            resources.ApplyResources(this.mRemoveVisualSequenceToolStripMenuItem, "mRemoveVisualSequenceToolStripMenuItem");
            // 
            // mTSVisualSequence
            // 
            this.mTSVisualSequence.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mTSVisualSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTSBtNewVisualSequence,
            this.mTSBtImportVisualSequence,
            this.mTSBtRemoveVisualSequence,
            this.mTSBtEditVisualSequence});
            resources.ApplyResources(this.mTSVisualSequence, "mTSVisualSequence");
            this.mTSVisualSequence.Name = "mTSVisualSequence";
            this.mTSVisualSequence.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.VisualSequenceItemClicked);
            // 
            // mTSBtNewVisualSequence
            // 
            this.mTSBtNewVisualSequence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtNewVisualSequence, "mTSBtNewVisualSequence");
            this.mTSBtNewVisualSequence.Name = "mTSBtNewVisualSequence";
            // 
            // mTSBtImportVisualSequence
            // 
            this.mTSBtImportVisualSequence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtImportVisualSequence, "mTSBtImportVisualSequence");
            this.mTSBtImportVisualSequence.Name = "mTSBtImportVisualSequence";
            // 
            // mTSBtRemoveVisualSequence
            // 
            this.mTSBtRemoveVisualSequence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtRemoveVisualSequence, "mTSBtRemoveVisualSequence");
            this.mTSBtRemoveVisualSequence.Name = "mTSBtRemoveVisualSequence";
            // 
            // mTSBtEditVisualSequence
            // 
            this.mTSBtEditVisualSequence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtEditVisualSequence, "mTSBtEditVisualSequence");
            this.mTSBtEditVisualSequence.Name = "mTSBtEditVisualSequence";
            // 
            // mPageMacros
            // 
            resources.ApplyResources(this.mPageMacros, "mPageMacros");
            this.mPageMacros.Controls.Add(this.mGBMacroDetails);
            this.mPageMacros.Controls.Add(this.mTSMacros);
            this.mPageMacros.Controls.Add(this.mMacrosGrid);
            this.mPageMacros.Name = "mPageMacros";
            this.mPageMacros.UseVisualStyleBackColor = true;
            // 
            // mGBMacroDetails
            // 
            resources.ApplyResources(this.mGBMacroDetails, "mGBMacroDetails");
            this.mGBMacroDetails.Controls.Add(this.label1);
            this.mGBMacroDetails.Controls.Add(this.mNumAnimationTime);
            this.mGBMacroDetails.Controls.Add(this.mLbExecute);
            this.mGBMacroDetails.Controls.Add(this.mCBAnimated);
            this.mGBMacroDetails.Controls.Add(this.mNumReplayRepetition);
            this.mGBMacroDetails.Controls.Add(this.mLbUserDefinedRepetition);
            this.mGBMacroDetails.Controls.Add(this.mComboBoxRecordMode);
            this.mGBMacroDetails.Controls.Add(this.mCBWarnOverwrite);
            this.mGBMacroDetails.Controls.Add(this.mCBReadOnly);
            this.mGBMacroDetails.Name = "mGBMacroDetails";
            this.mGBMacroDetails.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mNumAnimationTime
            // 
            this.mNumAnimationTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.mNumAnimationTime, "mNumAnimationTime");
            this.mNumAnimationTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.mNumAnimationTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mNumAnimationTime.Name = "mNumAnimationTime";
            this.mNumAnimationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mNumAnimationTime.ValueChanged += new System.EventHandler(this.mNumAnimationTime_ValueChanged);
            // 
            // mLbExecute
            // 
            resources.ApplyResources(this.mLbExecute, "mLbExecute");
            this.mLbExecute.Name = "mLbExecute";
            // 
            // mCBAnimated
            // 
            this.mCBAnimated.Checked = true;
            this.mCBAnimated.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.mCBAnimated, "mCBAnimated");
            this.mCBAnimated.Name = "mCBAnimated";
            this.mCBAnimated.UseVisualStyleBackColor = true;
            this.mCBAnimated.CheckedChanged += new System.EventHandler(this.mCBAnimated_CheckedChanged);
            // 
            // mNumReplayRepetition
            // 
            resources.ApplyResources(this.mNumReplayRepetition, "mNumReplayRepetition");
            this.mNumReplayRepetition.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.mNumReplayRepetition.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.mNumReplayRepetition.Name = "mNumReplayRepetition";
            this.mNumReplayRepetition.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.mNumReplayRepetition.ValueChanged += new System.EventHandler(this.mNumReplayRepetition_ValueChanged);
            // 
            // mLbUserDefinedRepetition
            // 
            this.mLbUserDefinedRepetition.Image = global::Vector.CANalyzer.AutomationSequences.Properties.Resources.PeriodicallyUserDefined;
            resources.ApplyResources(this.mLbUserDefinedRepetition, "mLbUserDefinedRepetition");
            this.mLbUserDefinedRepetition.Name = "mLbUserDefinedRepetition";
            // 
            // mComboBoxRecordMode
            // 
            this.mComboBoxRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxRecordMode.FormattingEnabled = true;
            this.mComboBoxRecordMode.Items.AddRange(new object[] {
            resources.GetString("mComboBoxRecordMode.Items"),
            resources.GetString("mComboBoxRecordMode.Items1"),
            resources.GetString("mComboBoxRecordMode.Items2")});
            resources.ApplyResources(this.mComboBoxRecordMode, "mComboBoxRecordMode");
            this.mComboBoxRecordMode.Name = "mComboBoxRecordMode";
            this.mComboBoxRecordMode.SelectedIndexChanged += new System.EventHandler(this.mComboBoxRecordMode_SelectedIndexChanged);
            // 
            // mCBWarnOverwrite
            // 
            this.mCBWarnOverwrite.Checked = true;
            this.mCBWarnOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.mCBWarnOverwrite, "mCBWarnOverwrite");
            this.mCBWarnOverwrite.Name = "mCBWarnOverwrite";
            this.mCBWarnOverwrite.UseVisualStyleBackColor = true;
            this.mCBWarnOverwrite.CheckedChanged += new System.EventHandler(this.mCBWarnOverwrite_CheckedChanged);
            // 
            // mCBReadOnly
            // 
            resources.ApplyResources(this.mCBReadOnly, "mCBReadOnly");
            this.mCBReadOnly.Name = "mCBReadOnly";
            this.mCBReadOnly.UseVisualStyleBackColor = true;
            this.mCBReadOnly.CheckedChanged += new System.EventHandler(this.mCBReadOnly_CheckedChanged);
            // 
            // mTSMacros
            // 
            this.mTSMacros.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mTSMacros.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTSBtNewMacro,
            this.mTSBtAddMacro,
            this.mTSBtRemoveMacro,
            this.mTSBtEditMacro});
            resources.ApplyResources(this.mTSMacros, "mTSMacros");
            this.mTSMacros.Name = "mTSMacros";
            this.mTSMacros.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MacroItemClicked);
            // 
            // mTSBtNewMacro
            // 
            this.mTSBtNewMacro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtNewMacro, "mTSBtNewMacro");
            this.mTSBtNewMacro.Name = "mTSBtNewMacro";
            // 
            // mTSBtAddMacro
            // 
            this.mTSBtAddMacro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtAddMacro, "mTSBtAddMacro");
            this.mTSBtAddMacro.Name = "mTSBtAddMacro";
            // 
            // mTSBtRemoveMacro
            // 
            this.mTSBtRemoveMacro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtRemoveMacro, "mTSBtRemoveMacro");
            this.mTSBtRemoveMacro.Name = "mTSBtRemoveMacro";
            // 
            // mTSBtEditMacro
            // 
            this.mTSBtEditMacro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtEditMacro, "mTSBtEditMacro");
            this.mTSBtEditMacro.Name = "mTSBtEditMacro";
            // 
            // mMacrosGrid
            // 
            resources.ApplyResources(this.mMacrosGrid, "mMacrosGrid");
            this.mMacrosGrid.AutomationSequenceType = AutomationSequenceType.eMacro;
            this.mMacrosGrid.ContextMenuStrip = this.mMacrosContextMenuStrip;
            this.mMacrosGrid.Name = "mMacrosGrid";
            this.mMacrosGrid.SelectedAutomationSequenceChanged += new System.EventHandler(this.mMacrosGrid_SelectedAutomationSequenceChanged);
            this.mMacrosGrid.SelectedAutomationSequenceReconfigured += new System.EventHandler(this.mMacrosGrid_SelectedAutomationSequenceReconfigured);
            this.mMacrosGrid.RemoveSelectedAutomationSequence += new System.EventHandler(this.mMacrosGrid_RemoveSelectedAutomationSequence);
            // 
            // mMacrosContextMenuStrip
            // 
            this.mMacrosContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewMacroToolStripMenuItem,
            this.mAddMacroToolStripMenuItem,
            this.toolStripMenuItem1,
            this.mEditMacroToolStripMenuItem,
            this.mRenameMacroToolStripMenuItem,
            this.toolStripMenuItem2,
            this.mRemoveMacroToolStripMenuItem});
            this.mMacrosContextMenuStrip.Name = "mMacrosContextMenuStrip";
            resources.ApplyResources(this.mMacrosContextMenuStrip, "mMacrosContextMenuStrip");
            this.mMacrosContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mMacrosContextMenuStrip_Opening);
            this.mMacrosContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MacroItemClicked);
            // 
            // mNewMacroToolStripMenuItem
            // 
            this.mNewMacroToolStripMenuItem.Name = "mNewMacroToolStripMenuItem";
            resources.ApplyResources(this.mNewMacroToolStripMenuItem, "mNewMacroToolStripMenuItem");
            // 
            // mAddMacroToolStripMenuItem
            // 
            this.mAddMacroToolStripMenuItem.Name = "mAddMacroToolStripMenuItem";
            resources.ApplyResources(this.mAddMacroToolStripMenuItem, "mAddMacroToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mEditMacroToolStripMenuItem
            // 
            this.mEditMacroToolStripMenuItem.Name = "mEditMacroToolStripMenuItem";
            resources.ApplyResources(this.mEditMacroToolStripMenuItem, "mEditMacroToolStripMenuItem");
            // 
            // mRenameMacroToolStripMenuItem
            // 
            this.mRenameMacroToolStripMenuItem.Name = "mRenameMacroToolStripMenuItem";
            resources.ApplyResources(this.mRenameMacroToolStripMenuItem, "mRenameMacroToolStripMenuItem");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // mRemoveMacroToolStripMenuItem
            // 
            this.mRemoveMacroToolStripMenuItem.Name = "mRemoveMacroToolStripMenuItem";
            resources.ApplyResources(this.mRemoveMacroToolStripMenuItem, "mRemoveMacroToolStripMenuItem");
            // 
            // mPageSnippets
            // 
            this.mPageSnippets.Controls.Add(this.mSnippetsGrid);
            this.mPageSnippets.Controls.Add(this.mTSSnippets);
            resources.ApplyResources(this.mPageSnippets, "mPageSnippets");
            this.mPageSnippets.Name = "mPageSnippets";
            this.mPageSnippets.UseVisualStyleBackColor = true;
            // 
            // mSnippetsGrid
            // 
            this.mSnippetsGrid.ContextMenuStrip = this.mSnippetsContextMenuStrip;
            resources.ApplyResources(this.mSnippetsGrid, "mSnippetsGrid");
            this.mSnippetsGrid.Name = "mSnippetsGrid";
            this.mSnippetsGrid.SelectedSnippetFunctionChanged += new System.EventHandler(this.mSnippetsGrid_SelectedSnippetFunctionChanged);
            this.mSnippetsGrid.RemoveSelectedSnippet += new System.EventHandler(this.mSnippetsGrid_RemoveSelectedSnippet);
            // 
            // mSnippetsContextMenuStrip
            // 
            this.mSnippetsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNewSnippetToolStripMenuItem,
            this.mAddSnippetToolStripMenuItem,
            this.toolStripMenuItem5,
            this.mEditSnippetToolStripMenuItem,
            this.mCompileSnippetToolStripMenuItem,
            this.toolStripMenuItem6,
            this.mRemoveSnippetToolStripMenuItem});
            this.mSnippetsContextMenuStrip.Name = "mSnippetsContextMenuStrip";
            resources.ApplyResources(this.mSnippetsContextMenuStrip, "mSnippetsContextMenuStrip");
            this.mSnippetsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mSnippetsContextMenuStrip_Opening);
            this.mSnippetsContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SnippetItemClicked);
            // 
            // mNewSnippetToolStripMenuItem
            // 
            this.mNewSnippetToolStripMenuItem.Name = "mNewSnippetToolStripMenuItem";
            resources.ApplyResources(this.mNewSnippetToolStripMenuItem, "mNewSnippetToolStripMenuItem");
            // 
            // mAddSnippetToolStripMenuItem
            // 
            this.mAddSnippetToolStripMenuItem.Name = "mAddSnippetToolStripMenuItem";
            resources.ApplyResources(this.mAddSnippetToolStripMenuItem, "mAddSnippetToolStripMenuItem");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // mEditSnippetToolStripMenuItem
            // 
            this.mEditSnippetToolStripMenuItem.Name = "mEditSnippetToolStripMenuItem";
            resources.ApplyResources(this.mEditSnippetToolStripMenuItem, "mEditSnippetToolStripMenuItem");
            // 
            // mCompileSnippetToolStripMenuItem
            // 
            this.mCompileSnippetToolStripMenuItem.Name = "mCompileSnippetToolStripMenuItem";
            resources.ApplyResources(this.mCompileSnippetToolStripMenuItem, "mCompileSnippetToolStripMenuItem");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // mRemoveSnippetToolStripMenuItem
            // 
            this.mRemoveSnippetToolStripMenuItem.Name = "mRemoveSnippetToolStripMenuItem";
            resources.ApplyResources(this.mRemoveSnippetToolStripMenuItem, "mRemoveSnippetToolStripMenuItem");
            // 
            // mTSSnippets
            // 
            this.mTSSnippets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mTSSnippets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTSBtNewSnippet,
            this.mTSBtAddSnippet,
            this.mTSBtRemoveSnippet,
            this.mTSBtEditSnippet,
            this.toolStripSeparator1,
            this.mTSBtCompileSnippet,
            this.mTSBtDebugModeSnippets});
            resources.ApplyResources(this.mTSSnippets, "mTSSnippets");
            this.mTSSnippets.Name = "mTSSnippets";
            this.mTSSnippets.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SnippetItemClicked);
            // 
            // mTSBtNewSnippet
            // 
            this.mTSBtNewSnippet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtNewSnippet, "mTSBtNewSnippet");
            this.mTSBtNewSnippet.Name = "mTSBtNewSnippet";
            // 
            // mTSBtAddSnippet
            // 
            this.mTSBtAddSnippet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtAddSnippet, "mTSBtAddSnippet");
            this.mTSBtAddSnippet.Name = "mTSBtAddSnippet";
            // 
            // mTSBtRemoveSnippet
            // 
            this.mTSBtRemoveSnippet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtRemoveSnippet, "mTSBtRemoveSnippet");
            this.mTSBtRemoveSnippet.Name = "mTSBtRemoveSnippet";
            // 
            // mTSBtEditSnippet
            // 
            this.mTSBtEditSnippet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtEditSnippet, "mTSBtEditSnippet");
            this.mTSBtEditSnippet.Name = "mTSBtEditSnippet";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mTSBtCompileSnippet
            // 
            this.mTSBtCompileSnippet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtCompileSnippet, "mTSBtCompileSnippet");
            this.mTSBtCompileSnippet.Name = "mTSBtCompileSnippet";
            // 
            // mTSBtDebugModeSnippets
            // 
            this.mTSBtDebugModeSnippets.CheckOnClick = true;
            this.mTSBtDebugModeSnippets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.mTSBtDebugModeSnippets, "mTSBtDebugModeSnippets");
            this.mTSBtDebugModeSnippets.Name = "mTSBtDebugModeSnippets";
            this.mTSBtDebugModeSnippets.CheckedChanged += new System.EventHandler(this.mTSBtDebugModeSnippets_CheckedChanged);
            // 
            // mImageListAutomationTypes
            // 
            this.mImageListAutomationTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageListAutomationTypes.ImageStream")));
            this.mImageListAutomationTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.mImageListAutomationTypes.Images.SetKeyName(0, "VisualSequence.png");
            this.mImageListAutomationTypes.Images.SetKeyName(1, "Macro.png");
            this.mImageListAutomationTypes.Images.SetKeyName(2, "Snippet.png");
            // 
            // AutomationSequencesMainView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSequencesTabControl);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(280, 130);
            this.Name = "AutomationSequencesMainView";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutomationSequencesMainView_HelpRequested);
            this.mSequencesTabControl.ResumeLayout(false);
            this.mPageVisualSequences.ResumeLayout(false);
            this.mPageVisualSequences.PerformLayout();
            this.mVisualSequencesContextMenuStrip.ResumeLayout(false);
            this.mTSVisualSequence.ResumeLayout(false);
            this.mTSVisualSequence.PerformLayout();
            this.mPageMacros.ResumeLayout(false);
            this.mPageMacros.PerformLayout();
            this.mGBMacroDetails.ResumeLayout(false);
            this.mGBMacroDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumAnimationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumReplayRepetition)).EndInit();
            this.mTSMacros.ResumeLayout(false);
            this.mTSMacros.PerformLayout();
            this.mMacrosContextMenuStrip.ResumeLayout(false);
            this.mPageSnippets.ResumeLayout(false);
            this.mPageSnippets.PerformLayout();
            this.mSnippetsContextMenuStrip.ResumeLayout(false);
            this.mTSSnippets.ResumeLayout(false);
            this.mTSSnippets.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mSequencesTabControl;
        private System.Windows.Forms.TabPage mPageVisualSequences;
        private System.Windows.Forms.TabPage mPageMacros;
        private System.Windows.Forms.TabPage mPageSnippets;
        private System.Windows.Forms.ImageList mImageListAutomationTypes;
        private System.Windows.Forms.GroupBox mGBMacroDetails;
        private System.Windows.Forms.ComboBox mComboBoxRecordMode;
        private System.Windows.Forms.CheckBox mCBWarnOverwrite;
        private System.Windows.Forms.CheckBox mCBReadOnly;
        private AutomationSequencesGrid mVisualSequencesGrid;
        private AutomationSequencesGrid mMacrosGrid;
        private System.Windows.Forms.NumericUpDown mNumReplayRepetition;
        private System.Windows.Forms.Label mLbUserDefinedRepetition;
        private System.Windows.Forms.NumericUpDown mNumAnimationTime;
        private System.Windows.Forms.Label mLbExecute;
        private System.Windows.Forms.CheckBox mCBAnimated;
        private System.Windows.Forms.ContextMenuStrip mMacrosContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mNewMacroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mAddMacroToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mEditMacroToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mRemoveMacroToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mVisualSequencesContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mNewVisualSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mNewFromTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mEditVisualSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mRemoveVisualSequenceToolStripMenuItem;
        private SnippetsGrid mSnippetsGrid;
        private System.Windows.Forms.ToolStrip mTSVisualSequence;
        private System.Windows.Forms.ToolStripButton mTSBtNewVisualSequence;
        private System.Windows.Forms.ToolStripButton mTSBtImportVisualSequence;
        private System.Windows.Forms.ToolStripButton mTSBtRemoveVisualSequence;
        private DevExpress.Utils.ToolTipController mToolTipController;
        private System.Windows.Forms.ToolStrip mTSMacros;
        private System.Windows.Forms.ToolStripButton mTSBtNewMacro;
        private System.Windows.Forms.ToolStripButton mTSBtAddMacro;
        private System.Windows.Forms.ToolStripButton mTSBtRemoveMacro;
        private System.Windows.Forms.ToolStrip mTSSnippets;
        private System.Windows.Forms.ToolStripButton mTSBtNewSnippet;
        private System.Windows.Forms.ToolStripButton mTSBtAddSnippet;
        private System.Windows.Forms.ToolStripButton mTSBtRemoveSnippet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mTSBtCompileSnippet;
        private System.Windows.Forms.ToolStripButton mTSBtEditSnippet;
        private System.Windows.Forms.ToolStripButton mTSBtDebugModeSnippets;
        private System.Windows.Forms.ContextMenuStrip mSnippetsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mNewSnippetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mAddSnippetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mEditSnippetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mCompileSnippetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mRemoveSnippetToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem mRenameVisualSequenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRenameMacroToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton mTSBtEditVisualSequence;
        private System.Windows.Forms.ToolStripButton mTSBtEditMacro;
    }
}
