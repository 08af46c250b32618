/*
 * A WinForms user control that lists automation sequences in a DevExpress grid, bound through a
 * BindingSource, and lets the user rename a row, toggle Active and AutoStart, pick a replay
 * repetition and press per-row control buttons. Edits are gated by sequence state: ShowingEditor
 * refuses the name, repetition, Active and AutoStart editors unless the row is stopped or its file
 * is missing, and CustomDrawCell paints the same cells disabled in every other state. Button
 * handling, button styling and the user-defined repetition text are handed to the
 * IControlButtonCallbacks object that the owner supplies, and they are skipped while it is null.
 * Changes go out through three events: selection changed on row focus, reconfigured after an
 * editor commits, and remove on the Delete key. AutomationSequenceType must be set before the
 * control loads, because OnLoad picks the button editor and trims the repetition list from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Vector.CANalyzer.AutomationSequences.Properties;
using Vector.Common.DevExpress;

namespace Vector.CANalyzer.AutomationSequences
{
    /// <summary>
    /// Wraps one grid control and its single GridView, and wires the view and repository-item
    /// events to the handlers below.
    /// </summary>
    public class AutomationSequencesGrid : UserControl
    {
        // index of the user defined periodic repetition in the repetition combo box
        internal const int cUserDefinedRepetitionIndex = 2;

        /// <summary>
        /// Read only by InitializeControlButtonEditor during OnLoad, so a later change does not
        /// swap editors already chosen.
        /// </summary>
        AutomationSequenceType mAutomationSequenceType = AutomationSequenceType.eMacro;
        /// <summary>
        /// Supplied by the owner; every use is guarded by a null check, so without it the button
        /// columns draw and click with no effect.
        /// </summary>
        IControlButtonCallbacks mControlButtonCallbacks = null;

        /// <summary>
        /// Created over the view in the constructor; its appearance setup runs in OnLoad, once the
        /// control is about to show.
        /// </summary>
        XtraGridGeneralService mXtraGridService = null;

        /// <summary>
        /// Smallest control width at which the fixed columns plus the name column's minimum still
        /// fit; compared in the SizeChanged handler.
        /// </summary>
        int mMinColumnWidth;

        #region Constructor ***************************
        /// <summary>
        /// InitializeComponent must run first, because the service, the tooltip wiring and the
        /// width sum all read designer-created objects. The width sum is taken once from the
        /// designer widths, so later column resizing does not update it.
        /// </summary>
        public AutomationSequencesGrid()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // XtraGrid Service
            mXtraGridService = new XtraGridGeneralService(mGridViewAutomationSequences);

            // set tooltip controller
            mAutomationSequencesGridControl.ToolTipController = mXtraTooltipController;
            // Event for tooltipp information
            mAutomationSequencesGridControl.ToolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(mXtraTooltipController_GetActiveObjectInfo);

            // Keeps the view's focused row from being tied to the binding source's current
            // position, so focus is driven only by the grid and SelectRowByAutomationSequence.
            mGridViewAutomationSequences.DisableCurrencyManager = true;

            // Remove ContextMenu from TextEditor
            mRepoItemTextEditName.ContextMenu = new ContextMenu();

            // Set Min column width
            mMinColumnWidth = colSequenceState.Width + colActive.Width + colControlButtons.Width + colAutoStart.Width + colReplayRepetition.Width + colName.MinWidth;
        }
        #endregion

        #region Properties ****************************
		/// <summary>
		/// Shown in the designer so each instance can be set to macros or visual sequences.
		/// </summary>
		[
		Browsable(true)
		]
		public AutomationSequenceType AutomationSequenceType
		{
			// Only stored; it takes effect at the next OnLoad.
			set
			{
                mAutomationSequenceType = value;
			}
            get
            {
                return (mAutomationSequenceType);
            }
		}

        /// <summary>
        /// Owner-provided handler for control-button clicks, enabling, display style and the custom
        /// repetition text.
        /// </summary>
        internal IControlButtonCallbacks ControlButtonCallbacks
        {
            set
            {
                mControlButtonCallbacks = value;
            }
            get
            {
                return (mControlButtonCallbacks);
            }
        }

        /// <summary>
        /// The grid reads its rows through the binding source, so assigning here replaces the whole
        /// list shown.
        /// </summary>
        internal object DataSource
        {
            set
            {
                // The designer sets this to typeof(IAutomationSequence) so the columns resolve
                // before real data is assigned.
                iAutomationSequenceBindingSource.DataSource = value;
            }
            get
            {
                return (iAutomationSequenceBindingSource.DataSource);
            }
        }

        /// <summary>
        /// The getter reads the focused row; the setter moves focus to the matching row, if one
        /// exists.
        /// </summary>
        internal IAutomationSequence SelectedAutomationSequence
        {
            set
            {
                SelectRowByAutomationSequence(value);
            }
            get
            {
                // Gives null when the focused row is not an IAutomationSequence, for example when
                // the list is empty.
                return (GetAutomationSequenceFromRowHandle(mGridViewAutomationSequences.FocusedRowHandle));
            }
        }
        #endregion

        #region Events ********************************
        /// <summary>
        /// Raised from FocusedRowChanged, after the editor show mode is updated.
        /// </summary>
        [
        Browsable(true)
        ]
        public event EventHandler SelectedAutomationSequenceChanged;

        /// <summary>
        /// Raised after an Active, AutoStart, repetition or name edit has been committed, so
        /// handlers see the new value.
        /// </summary>
        [
        Browsable(true)
        ]
        public event EventHandler SelectedAutomationSequenceReconfigured;

        /// <summary>
        /// Raised on the Delete key; the control only asks and leaves removing the row to the
        /// listener.
        /// </summary>
        [
        Browsable(true)
        ]
        public event EventHandler RemoveSelectedAutomationSequence;
        #endregion

        #region Internal Methodes **********************
        /// <summary>
        /// Pushes pending edits of the focused row to the bound object.
        /// </summary>
        internal void UpdateCurrentRow()
        {
            mGridViewAutomationSequences.UpdateCurrentRow();
        }

        internal void EditName()
        {
            // Focus the name column first, since ShowEditor opens the editor of the focused cell;
            // the ShowingEditor rule still applies and can cancel it.
            mGridViewAutomationSequences.FocusedColumn = colName;
            mGridViewAutomationSequences.ShowEditor();
        }
        #endregion

        #region Overrides ******************************
        protected override void OnLoad(EventArgs e)
        {
            // Appearance is applied here rather than in the constructor, just before the first
            // display.
            mXtraGridService.InitAppearance();

            // Must run after AutomationSequenceType has been set by the owner.
            InitializeControlButtonEditor();

            base.OnLoad(e);
        }
        #endregion

        #region Diverese Event Methodes **********************************
        /// <summary>
        /// Uses the user control's width, not the grid's. Above the minimum, columns stretch to
        /// fill; at or below it they keep fixed widths and the grid scrolls horizontally, so a
        /// width exactly equal to mMinColumnWidth counts as too narrow.
        /// </summary>
        private void mAutomationSequencesGridControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.Size.Width > mMinColumnWidth)
            {
                mGridViewAutomationSequences.OptionsView.ColumnAutoWidth = true;
            }
            else
            {
                mGridViewAutomationSequences.OptionsView.ColumnAutoWidth = false;
            }
        }

        /// <summary>
        /// Builds a tooltip only over the name and state columns. A missing file gives a warning
        /// whose text depends on the sequence type: macros show the file name in the title and
        /// message, visual sequences the sequence name. Otherwise only a macro's name cell shows
        /// its file name. In every other case e.Info stays unset, so no tooltip appears.
        /// </summary>
        private void mXtraTooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            GridHitInfo gridHitInfo = mGridViewAutomationSequences.CalcHitInfo(e.ControlMousePosition);
            if (gridHitInfo.Column == colName || gridHitInfo.Column == colSequenceState)
            {
                IAutomationSequence automSeq = GetAutomationSequenceFromRowHandle(gridHitInfo.RowHandle);
                if (automSeq != null)
                {
                    if (automSeq.SequenceState == (int)AutomationSequenceState.eFileMissing)
                    {
                        if (automSeq.SequenceType == AutomationSequenceType.eMacro)
                        {
                            e.Info = new ToolTipControlInfo(gridHitInfo.HitTest, automSeq.FileName, String.Format(Resources.InvalidMacro, automSeq.FileName), ToolTipIconType.Warning);
                        }
                        else if (automSeq.SequenceType == AutomationSequenceType.eVisualSequence)
                        {
                            e.Info = new ToolTipControlInfo(gridHitInfo.HitTest, automSeq.Name, Resources.InvalidVisualSequence, ToolTipIconType.Warning);
                        }
                        else
                        {
                            e.Info = new ToolTipControlInfo(gridHitInfo.HitTest, automSeq.FileName, Resources.InvalidFile, ToolTipIconType.Warning);
                        }
                    }
                    else if (gridHitInfo.Column == colName && automSeq.SequenceType == AutomationSequenceType.eMacro)
                    {
                        e.Info = new ToolTipControlInfo(gridHitInfo.HitTest, automSeq.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// The same rule applies to each of the four editable data columns: the editor opens only
        /// when the row is stopped or its file is missing. Other columns, such as the control
        /// buttons, are never cancelled here.
        /// </summary>
        private void mGridViewAutomationSequences_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (mGridViewAutomationSequences.FocusedColumn == colName)
            {
                if ((SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eStopped) &&
                    (SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eFileMissing))
                {
                    e.Cancel = true;
                }
            }
            else if (mGridViewAutomationSequences.FocusedColumn == colReplayRepetition)
            {
                if ((SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eStopped) &&
                    (SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eFileMissing))
                {
                    e.Cancel = true;
                }
            }
            else if (mGridViewAutomationSequences.FocusedColumn == colActive)
            {
                if ((SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eStopped) &&
                    (SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eFileMissing))
                {
                    e.Cancel = true;
                }
            }
            else if (mGridViewAutomationSequences.FocusedColumn == colAutoStart)
            {
                if ((SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eStopped) &&
                    (SelectedAutomationSequence.SequenceState != (int)AutomationSequenceState.eFileMissing))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs when a control-button cell gets a live editor, so the callbacks can enable or
        /// disable the real buttons for the selected sequence; cells that are only drawn are styled
        /// in CustomDrawCell instead.
        /// </summary>
        private void mGridViewAutomationSequences_ShownEditor(object sender, EventArgs e)
        {
            if (mGridViewAutomationSequences.FocusedColumn == colControlButtons)
            {
                ButtonEdit buttonEditor = (mGridViewAutomationSequences.ActiveEditor as ButtonEdit);
                if ((mControlButtonCallbacks != null) && (buttonEditor != null))
                {
                    mControlButtonCallbacks.ApplyControlButtonEnabled(SelectedAutomationSequence, buttonEditor.Properties.Buttons);
                }
            }
        }

        /// <summary>
        /// Changes only how cells are drawn, not whether they can be edited; editing is blocked
        /// separately in ShowingEditor.
        /// </summary>
        private void mGridViewAutomationSequences_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colControlButtons)
            {
                if (mControlButtonCallbacks != null)
                {
                    ButtonEditViewInfo buttonViewInfo = (e.Cell.ViewInfo as ButtonEditViewInfo);
                    if (buttonViewInfo != null)
                    {
                        // Lets the callbacks style the drawn buttons of each row, not just the
                        // focused one.
                        mControlButtonCallbacks.ApplyControlButtonDisplayStyle(GetAutomationSequenceFromRowHandle(e.RowHandle), buttonViewInfo.RightButtons);
                    }
                }
            }
            else if (e.Column == colReplayRepetition)
            {
                if (mControlButtonCallbacks != null)
                {
                    // The cell value is the combo item index. When it is 2, the shown text becomes
                    // that item's description followed by the callback's count string, for example
                    // the description plus "5".
                    if ((int)mGridViewAutomationSequences.GetRowCellValue(e.RowHandle, colReplayRepetition) == cUserDefinedRepetitionIndex)
                    {
                        string userDefindedCount = mControlButtonCallbacks.GetCustomRepetition(GetAutomationSequenceFromRowHandle(e.RowHandle));
                        e.DisplayText = mRepoItemImageComboBoxRepetition.Items[cUserDefinedRepetitionIndex].Description + userDefindedCount;
                    }
                    int state = (int)mGridViewAutomationSequences.GetRowCellValue(e.RowHandle, colSequenceState);
                    if ((state != (int)AutomationSequenceState.eFileMissing) && (state != (int)AutomationSequenceState.eStopped))
                    {
                        ButtonEditViewInfo editViewInfo = (e.Cell.ViewInfo as ButtonEditViewInfo);
                        if (editViewInfo != null)
                        {
                            // Forcing the Disabled state and recalculating the view info makes the
                            // cell paint greyed out while a sequence runs. This is skipped while
                            // no callbacks are set.
                            editViewInfo.AllowOverridedState = true;
                            editViewInfo.OverridedState = DevExpress.Utils.Drawing.ObjectState.Disabled;
                            editViewInfo.CalcViewInfo(e.Graphics);
                        }
                    }
                }
            }
            else if ((e.Column == colAutoStart) || (e.Column == colActive))
            {
                // Check boxes are greyed in the same states as the repetition cell, but without
                // needing callbacks.
                int state = (int)mGridViewAutomationSequences.GetRowCellValue(e.RowHandle, colSequenceState);
                if ((state != (int)AutomationSequenceState.eFileMissing) && (state != (int)AutomationSequenceState.eStopped))
                {
                    CheckEditViewInfo checkEditViewInfo = (e.Cell.ViewInfo as CheckEditViewInfo);
                    if (checkEditViewInfo != null)
                    {
                        checkEditViewInfo.AllowOverridedState = true;
                        checkEditViewInfo.OverridedState = DevExpress.Utils.Drawing.ObjectState.Disabled;
                        checkEditViewInfo.CalcViewInfo(e.Graphics);
                    }
                }
            }
        }

        private void mGridViewAutomationSequences_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The show mode must follow the focused column, since focus can change by row as well
            // as by column.
            UpdateEditorShowMode(mGridViewAutomationSequences.FocusedColumn);
            RaiseSelectedSequenceChanged();
        }

        private void mGridViewAutomationSequences_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            UpdateEditorShowMode(mGridViewAutomationSequences.FocusedColumn);
        }

        private void mGridViewAutomationSequences_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only raises the event; Enter opens the selected sequence's own editing, if a
            // row is focused.
            if (e.KeyCode == Keys.Delete)
            {
                RaiseRemoveSeletcedSequence();
            }
            else if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                if (SelectedAutomationSequence != null)
                {
                    SelectedAutomationSequence.Edit();
                }
            }
        }
        #endregion

        #region Private Methodes ***********************
        /// <summary>
        /// Macro rows keep the designer's default macro button editor. Visual sequences get their
        /// own buttons and lose the user-defined repetition item. The count check means a repeated
        /// OnLoad finds only two items and removes nothing more; any other sequence type keeps the
        /// macro editor.
        /// </summary>
        private void InitializeControlButtonEditor()
        {
            if (mAutomationSequenceType == AutomationSequenceType.eMacro)
            {
                colControlButtons.ColumnEdit = mRepoItemButtonEditMacroControl;
            }
            else if (mAutomationSequenceType == AutomationSequenceType.eVisualSequence)
            {
                // Use the visual sequence control buttons
                colControlButtons.ColumnEdit = mRepoItemButtonEditVisualSequenceControl;

                // If visual sequence remove the user defined periodic repetition
                int ComboBoxCount = mRepoItemImageComboBoxRepetition.Items.Count;
                if (ComboBoxCount > cUserDefinedRepetitionIndex)
                {
                    mRepoItemImageComboBoxRepetition.Items.RemoveAt(cUserDefinedRepetitionIndex);
                }
            }
        }

        private void mRepoItemButtonEditMacroControl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (mControlButtonCallbacks != null)
            {
                // Passes the clicked button's index, so the callbacks must use the same button
                // order as the designer.
                mControlButtonCallbacks.ControlButtonClicked(SelectedAutomationSequence, e.Button.Index);
            }
            // Closing the editor returns the cell to drawn mode, where CustomDrawCell styles its
            // buttons again.
            mGridViewAutomationSequences.CloseEditor();
        }

        private void mRepoItemButtonEditVisualSequenceControl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (mControlButtonCallbacks != null)
            {
                // Same contract as the macro buttons, with the visual-sequence button set.
                mControlButtonCallbacks.ControlButtonClicked(SelectedAutomationSequence, e.Button.Index);
            }
            mGridViewAutomationSequences.CloseEditor();
        }
        
        private void mRepoItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            mGridViewAutomationSequences.CloseEditor();

            SelectedAutomationSequence.Edit();
        }

        private void mRepoItemCheckEditActive_CheckedChanged(object sender, EventArgs e)
        {
            // Posting first writes the new check value to the bound object before listeners are
            // told.
            mGridViewAutomationSequences.PostEditor();
            RaiseSequenceReconfigured();
        }

        private void mRepoItemCheckEditAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            // Same ordering as for Active: post, then notify.
            mGridViewAutomationSequences.PostEditor();
            RaiseSequenceReconfigured();
        }

        private void mRepoItemImageComboBoxRepetition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Closes the dropdown editor and commits the selected repetition before notifying.
            mGridViewAutomationSequences.CloseEditor();
            RaiseSequenceReconfigured();
        }

        private void mRepoItemTextEditName_Leave(object sender, EventArgs e)
        {
            // Commits the typed name when focus leaves the editor, then notifies.
            mGridViewAutomationSequences.PostEditor();
            RaiseSequenceReconfigured();
        }

        private void RaiseSequenceReconfigured()
        {
            // Does nothing when no handler is attached.
            if (SelectedAutomationSequenceReconfigured != null)
            {
                SelectedAutomationSequenceReconfigured(this, new EventArgs());
            }
        }

        private void RaiseSelectedSequenceChanged()
        {
            if (SelectedAutomationSequenceChanged != null)
            {
                SelectedAutomationSequenceChanged(this, new EventArgs());
            }
        }

        private void RaiseRemoveSeletcedSequence()
        {
            if (RemoveSelectedAutomationSequence != null)
            {
                RemoveSelectedAutomationSequence(this, new EventArgs());
            }
        }

        /// <summary>
        /// Tries to find the given  Automatin Sequence in the Grid and selectes it.
        /// </summary>
        /// <param name="automationSequence">Automation Sequence that should be displayed as selected.</param>
        private void SelectRowByAutomationSequence(IAutomationSequence automationSequence)
        {
            // A null argument leaves the current focus unchanged.
            if (automationSequence == null)
            {
                return;
            }
            // Compares by reference over the row handles 0 to RowCount - 1 and focuses the first
            // match; with no match, focus stays where it was.
            for (int rowIndex = 0; rowIndex < mGridViewAutomationSequences.RowCount; ++rowIndex)
            {
                if (automationSequence == GetAutomationSequenceFromRowHandle(rowIndex))
                {
                    mGridViewAutomationSequences.FocusedRowHandle = rowIndex;
                    return;
                }
            }
        }

        private IAutomationSequence GetAutomationSequenceFromRowHandle(int rowHandle)
        {
            // The "as" cast yields null when the row object is not an IAutomationSequence.
            return (mGridViewAutomationSequences.GetRow(rowHandle) as IAutomationSequence);
        }

        private void UpdateEditorShowMode(GridColumn column)
        {
            // Called on every focused row or column change, so the mode always matches the focused
            // column.
            if (column == colName)
            {
                // explicit set to EditorShowMode.Click only! (EditorShowMode.Default has same behavior, so it leads to undesired editor opening on focus change)
                mGridViewAutomationSequences.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            }
            else
            {
                // must not be set to EditorShowMode.Click, because mouse over effect on buttons not working anymore!
                mGridViewAutomationSequences.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            }
        }
        #endregion

        #region Component Designer generated code ******
        /// <summary>
        /// Owns the binding source, image collections and tooltip controller, which Dispose
        /// releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView mGridViewAutomationSequences;
        /// <summary>
        /// Shows the sequence state as an image, from five state images.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox mRepoItemImageComboBoxStates;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit mRepoItemCheckEditActive;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit mRepoItemCheckEditAutoStart;
        /// <summary>
        /// The grid's data source; DataSource replaces its content.
        /// </summary>
        private System.Windows.Forms.BindingSource iAutomationSequenceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceType;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceState;
        private DevExpress.XtraGrid.Columns.GridColumn colIsStartAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn colIsStopAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRecordAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colReadOnly;
        private DevExpress.XtraGrid.Columns.GridColumn colWarnOnOverwrite;
        private DevExpress.XtraGrid.Columns.GridColumn colAutoStart;
        private DevExpress.XtraGrid.Columns.GridColumn colReplayRepetition;
        private DevExpress.XtraGrid.Columns.GridColumn colAnimateUserDefined;
        private DevExpress.XtraGrid.Columns.GridColumn colUserDefinedAnimationPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colMacroRecordMode;
        /// <summary>
        /// Has no field name, so it is unbound and shows only buttons; its editor is chosen in
        /// InitializeControlButtonEditor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colControlButtons;
        public DevExpress.XtraGrid.GridControl mAutomationSequencesGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mRepoItemButtonEditVisualSequenceControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mRepoItemButtonEditMacroControl;
        /// <summary>
        /// Holds three repetition items in the designer; the item at cUserDefinedRepetitionIndex is
        /// removed for visual sequences.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox mRepoItemImageComboBoxRepetition;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mRepoItemTextEditName;
        private DevExpress.Utils.ImageCollection mImageListRepetition;
        /// <summary>
        /// Assigned to the grid in the constructor; its GetActiveObjectInfo event supplies the cell
        /// tooltips.
        /// </summary>
        private Vector.Common.DevExpress.XtraToolTipController mXtraTooltipController;
        private DevExpress.Utils.ImageCollection mImageCollectionStates;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomationSequencesGrid));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mAutomationSequencesGridControl = new DevExpress.XtraGrid.GridControl();
            this.iAutomationSequenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mGridViewAutomationSequences = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSequenceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSequenceState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemImageComboBoxStates = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.mImageCollectionStates = new DevExpress.Utils.ImageCollection(this.components);
            this.colIsStartAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsStopAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRecordAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemCheckEditActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReadOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarnOnOverwrite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAutoStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemCheckEditAutoStart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReplayRepetition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemImageComboBoxRepetition = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.mImageListRepetition = new DevExpress.Utils.ImageCollection(this.components);
            this.colAnimateUserDefined = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserDefinedAnimationPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMacroRecordMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colControlButtons = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemButtonEditMacroControl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mRepoItemButtonEditVisualSequenceControl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mXtraTooltipController = new Vector.Common.DevExpress.XtraToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mAutomationSequencesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iAutomationSequenceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewAutomationSequences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageCollectionStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemTextEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemCheckEditActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemCheckEditAutoStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxRepetition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageListRepetition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditMacroControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditVisualSequenceControl)).BeginInit();
            this.SuspendLayout();
            // 
            // mAutomationSequencesGridControl
            // 
            this.mAutomationSequencesGridControl.AllowDrop = true;
            this.mAutomationSequencesGridControl.DataSource = this.iAutomationSequenceBindingSource;
            resources.ApplyResources(this.mAutomationSequencesGridControl, "mAutomationSequencesGridControl");
            this.mAutomationSequencesGridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mAutomationSequencesGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mAutomationSequencesGridControl.LookAndFeel.UseWindowsXPTheme = true;
            this.mAutomationSequencesGridControl.MainView = this.mGridViewAutomationSequences;
            this.mAutomationSequencesGridControl.Name = "mAutomationSequencesGridControl";
            this.mAutomationSequencesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mRepoItemImageComboBoxStates,
            this.mRepoItemCheckEditActive,
            this.mRepoItemCheckEditAutoStart,
            this.mRepoItemButtonEditVisualSequenceControl,
            this.mRepoItemButtonEditMacroControl,
            this.mRepoItemImageComboBoxRepetition,
            this.mRepoItemTextEditName});
            this.mAutomationSequencesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridViewAutomationSequences});
            this.mAutomationSequencesGridControl.SizeChanged += new System.EventHandler(this.mAutomationSequencesGridControl_SizeChanged);
            // 
            // iAutomationSequenceBindingSource
            // 
            this.iAutomationSequenceBindingSource.DataSource = typeof(IAutomationSequence);
            // 
            // mGridViewAutomationSequences
            // 
            this.mGridViewAutomationSequences.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequenceType,
            this.colSequenceState,
            this.colIsStartAllowed,
            this.colIsStopAllowed,
            this.colIsRecordAllowed,
            this.colFileName,
            this.colName,
            this.colActive,
            this.colReadOnly,
            this.colWarnOnOverwrite,
            this.colAutoStart,
            this.colReplayRepetition,
            this.colAnimateUserDefined,
            this.colUserDefinedAnimationPeriod,
            this.colMacroRecordMode,
            this.colControlButtons});
            this.mGridViewAutomationSequences.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.mGridViewAutomationSequences.GridControl = this.mAutomationSequencesGridControl;
            this.mGridViewAutomationSequences.Name = "mGridViewAutomationSequences";
            this.mGridViewAutomationSequences.OptionsCustomization.AllowFilter = false;
            this.mGridViewAutomationSequences.OptionsCustomization.AllowGroup = false;
            this.mGridViewAutomationSequences.OptionsDetail.EnableMasterViewMode = false;
            this.mGridViewAutomationSequences.OptionsFilter.AllowFilterEditor = false;
            this.mGridViewAutomationSequences.OptionsFind.AllowFindPanel = false;
            this.mGridViewAutomationSequences.OptionsMenu.EnableColumnMenu = false;
            this.mGridViewAutomationSequences.OptionsMenu.EnableFooterMenu = false;
            this.mGridViewAutomationSequences.OptionsMenu.EnableGroupPanelMenu = false;
            this.mGridViewAutomationSequences.OptionsNavigation.UseTabKey = false;
            this.mGridViewAutomationSequences.OptionsView.EnableAppearanceEvenRow = true;
            this.mGridViewAutomationSequences.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mGridViewAutomationSequences.OptionsView.ShowGroupPanel = false;
            this.mGridViewAutomationSequences.OptionsView.ShowIndicator = false;
            this.mGridViewAutomationSequences.PaintStyleName = "WindowsXP";
            this.mGridViewAutomationSequences.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.mGridViewAutomationSequences.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mGridViewAutomationSequences.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mGridViewAutomationSequences_CustomDrawCell);
            this.mGridViewAutomationSequences.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.mGridViewAutomationSequences_ShowingEditor);
            this.mGridViewAutomationSequences.ShownEditor += new System.EventHandler(this.mGridViewAutomationSequences_ShownEditor);
            this.mGridViewAutomationSequences.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.mGridViewAutomationSequences_FocusedRowChanged);
            this.mGridViewAutomationSequences.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.mGridViewAutomationSequences_FocusedColumnChanged);
            this.mGridViewAutomationSequences.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mGridViewAutomationSequences_KeyDown);
            // 
            // colSequenceType
            // 
            this.colSequenceType.FieldName = "SequenceType";
            this.colSequenceType.Name = "colSequenceType";
            this.colSequenceType.OptionsColumn.ReadOnly = true;
            // 
            // colSequenceState
            // 
            this.colSequenceState.ColumnEdit = this.mRepoItemImageComboBoxStates;
            this.colSequenceState.FieldName = "SequenceState";
            this.colSequenceState.Name = "colSequenceState";
            this.colSequenceState.OptionsColumn.AllowEdit = false;
            this.colSequenceState.OptionsColumn.AllowFocus = false;
            this.colSequenceState.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSequenceState.OptionsColumn.AllowMove = false;
            this.colSequenceState.OptionsColumn.AllowSize = false;
            this.colSequenceState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colSequenceState.OptionsColumn.FixedWidth = true;
            this.colSequenceState.OptionsColumn.ShowCaption = false;
            this.colSequenceState.OptionsFilter.AllowAutoFilter = false;
            this.colSequenceState.OptionsFilter.AllowFilter = false;
            this.colSequenceState.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            resources.ApplyResources(this.colSequenceState, "colSequenceState");
            // 
            // mRepoItemImageComboBoxStates
            // 
            resources.ApplyResources(this.mRepoItemImageComboBoxStates, "mRepoItemImageComboBoxStates");
            this.mRepoItemImageComboBoxStates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemImageComboBoxStates.Buttons"))))});
            this.mRepoItemImageComboBoxStates.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items"), resources.GetObject("mRepoItemImageComboBoxStates.Items1"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items3"), resources.GetObject("mRepoItemImageComboBoxStates.Items4"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items6"), resources.GetObject("mRepoItemImageComboBoxStates.Items7"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items9"), resources.GetObject("mRepoItemImageComboBoxStates.Items10"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items12"), resources.GetObject("mRepoItemImageComboBoxStates.Items13"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items14"))))});
            this.mRepoItemImageComboBoxStates.Name = "mRepoItemImageComboBoxStates";
            this.mRepoItemImageComboBoxStates.SmallImages = this.mImageCollectionStates;
            // 
            // mImageCollectionStates
            // 
            this.mImageCollectionStates.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mImageCollectionStates.ImageStream")));
            this.mImageCollectionStates.Images.SetKeyName(0, "State_Stop.png");
            this.mImageCollectionStates.Images.SetKeyName(1, "State_Run.png");
            this.mImageCollectionStates.Images.SetKeyName(2, "State_Pause.png");
            this.mImageCollectionStates.Images.SetKeyName(3, "State_Record.png");
            this.mImageCollectionStates.Images.SetKeyName(4, "SequenceWarning.png");
            // 
            // colIsStartAllowed
            // 
            this.colIsStartAllowed.FieldName = "IsStartAllowed";
            this.colIsStartAllowed.Name = "colIsStartAllowed";
            this.colIsStartAllowed.OptionsColumn.ReadOnly = true;
            // 
            // colIsStopAllowed
            // 
            this.colIsStopAllowed.FieldName = "IsStopAllowed";
            this.colIsStopAllowed.Name = "colIsStopAllowed";
            this.colIsStopAllowed.OptionsColumn.ReadOnly = true;
            // 
            // colIsRecordAllowed
            // 
            this.colIsRecordAllowed.FieldName = "IsRecordAllowed";
            this.colIsRecordAllowed.Name = "colIsRecordAllowed";
            this.colIsRecordAllowed.OptionsColumn.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.ColumnEdit = this.mRepoItemTextEditName;
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 60;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowShowHide = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            resources.ApplyResources(this.colName, "colName");
            // 
            // mRepoItemTextEditName
            // 
            resources.ApplyResources(this.mRepoItemTextEditName, "mRepoItemTextEditName");
            this.mRepoItemTextEditName.Name = "mRepoItemTextEditName";
            this.mRepoItemTextEditName.ValidateOnEnterKey = true;
            this.mRepoItemTextEditName.Leave += new System.EventHandler(this.mRepoItemTextEditName_Leave);
            // 
            // colActive
            // 
            this.colActive.AppearanceHeader.Options.UseTextOptions = true;
            this.colActive.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActive.ColumnEdit = this.mRepoItemCheckEditActive;
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActive.OptionsColumn.AllowMove = false;
            this.colActive.OptionsColumn.AllowShowHide = false;
            this.colActive.OptionsColumn.AllowSize = false;
            this.colActive.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colActive.OptionsColumn.FixedWidth = true;
            resources.ApplyResources(this.colActive, "colActive");
            // 
            // mRepoItemCheckEditActive
            // 
            resources.ApplyResources(this.mRepoItemCheckEditActive, "mRepoItemCheckEditActive");
            this.mRepoItemCheckEditActive.Name = "mRepoItemCheckEditActive";
            this.mRepoItemCheckEditActive.CheckedChanged += new System.EventHandler(this.mRepoItemCheckEditActive_CheckedChanged);
            // 
            // colReadOnly
            // 
            this.colReadOnly.FieldName = "ReadOnly";
            this.colReadOnly.Name = "colReadOnly";
            // 
            // colWarnOnOverwrite
            // 
            this.colWarnOnOverwrite.FieldName = "WarnOnOverwrite";
            this.colWarnOnOverwrite.Name = "colWarnOnOverwrite";
            // 
            // colAutoStart
            // 
            this.colAutoStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colAutoStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAutoStart, "colAutoStart");
            this.colAutoStart.ColumnEdit = this.mRepoItemCheckEditAutoStart;
            this.colAutoStart.FieldName = "AutoStart";
            this.colAutoStart.Name = "colAutoStart";
            this.colAutoStart.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAutoStart.OptionsColumn.AllowMove = false;
            this.colAutoStart.OptionsColumn.AllowShowHide = false;
            this.colAutoStart.OptionsColumn.AllowSize = false;
            this.colAutoStart.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAutoStart.OptionsColumn.FixedWidth = true;
            // 
            // mRepoItemCheckEditAutoStart
            // 
            resources.ApplyResources(this.mRepoItemCheckEditAutoStart, "mRepoItemCheckEditAutoStart");
            this.mRepoItemCheckEditAutoStart.Name = "mRepoItemCheckEditAutoStart";
            this.mRepoItemCheckEditAutoStart.CheckedChanged += new System.EventHandler(this.mRepoItemCheckEditAutoStart_CheckedChanged);
            // 
            // colReplayRepetition
            // 
            resources.ApplyResources(this.colReplayRepetition, "colReplayRepetition");
            this.colReplayRepetition.ColumnEdit = this.mRepoItemImageComboBoxRepetition;
            this.colReplayRepetition.FieldName = "ReplayRepetition";
            this.colReplayRepetition.Name = "colReplayRepetition";
            this.colReplayRepetition.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colReplayRepetition.OptionsColumn.AllowMove = false;
            this.colReplayRepetition.OptionsColumn.AllowShowHide = false;
            this.colReplayRepetition.OptionsColumn.AllowSize = false;
            this.colReplayRepetition.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReplayRepetition.OptionsColumn.FixedWidth = true;
            this.colReplayRepetition.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // mRepoItemImageComboBoxRepetition
            // 
            resources.ApplyResources(this.mRepoItemImageComboBoxRepetition, "mRepoItemImageComboBoxRepetition");
            this.mRepoItemImageComboBoxRepetition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemImageComboBoxRepetition.Buttons"))))});
            this.mRepoItemImageComboBoxRepetition.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxRepetition.Items"), resources.GetObject("mRepoItemImageComboBoxRepetition.Items1"), ((int)(resources.GetObject("mRepoItemImageComboBoxRepetition.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxRepetition.Items3"), resources.GetObject("mRepoItemImageComboBoxRepetition.Items4"), ((int)(resources.GetObject("mRepoItemImageComboBoxRepetition.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxRepetition.Items6"), resources.GetObject("mRepoItemImageComboBoxRepetition.Items7"), ((int)(resources.GetObject("mRepoItemImageComboBoxRepetition.Items8"))))});
            this.mRepoItemImageComboBoxRepetition.Name = "mRepoItemImageComboBoxRepetition";
            this.mRepoItemImageComboBoxRepetition.SmallImages = this.mImageListRepetition;
            this.mRepoItemImageComboBoxRepetition.SelectedIndexChanged += new System.EventHandler(this.mRepoItemImageComboBoxRepetition_SelectedIndexChanged);
            // 
            // mImageListRepetition
            // 
            this.mImageListRepetition.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mImageListRepetition.ImageStream")));
            this.mImageListRepetition.Images.SetKeyName(0, "Once2.png");
            this.mImageListRepetition.Images.SetKeyName(1, "Periodically.png");
            this.mImageListRepetition.Images.SetKeyName(2, "PeriodicallyUserDefined.png");
            // 
            // colAnimateUserDefined
            // 
            this.colAnimateUserDefined.FieldName = "AnimateUserDefined";
            this.colAnimateUserDefined.Name = "colAnimateUserDefined";
            // 
            // colUserDefinedAnimationPeriod
            // 
            this.colUserDefinedAnimationPeriod.FieldName = "UserDefinedAnimationPeriod";
            this.colUserDefinedAnimationPeriod.Name = "colUserDefinedAnimationPeriod";
            // 
            // colMacroRecordMode
            // 
            this.colMacroRecordMode.FieldName = "MacroRecordMode";
            this.colMacroRecordMode.Name = "colMacroRecordMode";
            // 
            // colControlButtons
            // 
            this.colControlButtons.ColumnEdit = this.mRepoItemButtonEditMacroControl;
            this.colControlButtons.Name = "colControlButtons";
            this.colControlButtons.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colControlButtons.OptionsColumn.AllowMove = false;
            this.colControlButtons.OptionsColumn.AllowShowHide = false;
            this.colControlButtons.OptionsColumn.AllowSize = false;
            this.colControlButtons.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colControlButtons.OptionsColumn.FixedWidth = true;
            this.colControlButtons.OptionsColumn.ShowCaption = false;
            this.colControlButtons.OptionsFilter.AllowAutoFilter = false;
            this.colControlButtons.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.colControlButtons, "colControlButtons");
            // 
            // mRepoItemButtonEditMacroControl
            // 
            resources.ApplyResources(this.mRepoItemButtonEditMacroControl, "mRepoItemButtonEditMacroControl");
            this.mRepoItemButtonEditMacroControl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons"))), resources.GetString("mRepoItemButtonEditMacroControl.Buttons1"), ((int)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons2"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons3"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons4"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("mRepoItemButtonEditMacroControl.Buttons8"), resources.GetObject("mRepoItemButtonEditMacroControl.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons10"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons12"))), resources.GetString("mRepoItemButtonEditMacroControl.Buttons13"), ((int)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons14"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons15"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons16"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("mRepoItemButtonEditMacroControl.Buttons20"), resources.GetObject("mRepoItemButtonEditMacroControl.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons22"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons23")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons24"))), resources.GetString("mRepoItemButtonEditMacroControl.Buttons25"), ((int)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons26"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons27"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons28"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons29"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons30"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons31"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("mRepoItemButtonEditMacroControl.Buttons32"), resources.GetObject("mRepoItemButtonEditMacroControl.Buttons33"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons34"))), ((bool)(resources.GetObject("mRepoItemButtonEditMacroControl.Buttons35"))))});
            this.mRepoItemButtonEditMacroControl.Name = "mRepoItemButtonEditMacroControl";
            this.mRepoItemButtonEditMacroControl.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mRepoItemButtonEditMacroControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mRepoItemButtonEditMacroControl_ButtonClick);
            // 
            // mRepoItemButtonEditVisualSequenceControl
            // 
            resources.ApplyResources(this.mRepoItemButtonEditVisualSequenceControl, "mRepoItemButtonEditVisualSequenceControl");
            this.mRepoItemButtonEditVisualSequenceControl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons"))), resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons1"), ((int)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons2"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons3"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons4"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons8"), resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons10"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons12"))), resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons13"), ((int)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons14"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons15"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons16"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons20"), resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons22"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons23")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons24"))), resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons25"), ((int)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons26"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons27"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons28"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons29"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons30"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons31"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("mRepoItemButtonEditVisualSequenceControl.Buttons32"), resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons33"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons34"))), ((bool)(resources.GetObject("mRepoItemButtonEditVisualSequenceControl.Buttons35"))))});
            this.mRepoItemButtonEditVisualSequenceControl.Name = "mRepoItemButtonEditVisualSequenceControl";
            this.mRepoItemButtonEditVisualSequenceControl.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mRepoItemButtonEditVisualSequenceControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mRepoItemButtonEditVisualSequenceControl_ButtonClick);
            // 
            // mXtraTooltipController
            // 
            this.mXtraTooltipController.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.Appearance.BackColor")));
            this.mXtraTooltipController.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.Appearance.ForeColor")));
            this.mXtraTooltipController.Appearance.Options.UseBackColor = true;
            this.mXtraTooltipController.Appearance.Options.UseForeColor = true;
            this.mXtraTooltipController.AppearanceTitle.BackColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.AppearanceTitle.BackColor")));
            this.mXtraTooltipController.AppearanceTitle.ForeColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.AppearanceTitle.ForeColor")));
            this.mXtraTooltipController.AppearanceTitle.Options.UseBackColor = true;
            this.mXtraTooltipController.AppearanceTitle.Options.UseForeColor = true;
            this.mXtraTooltipController.MaxWidth = 500;
            this.mXtraTooltipController.UseNativeLookAndFeel = true;
            // 
            // AutomationSequencesGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAutomationSequencesGridControl);
            this.Name = "AutomationSequencesGrid";
            ((System.ComponentModel.ISupportInitialize)(this.mAutomationSequencesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iAutomationSequenceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridViewAutomationSequences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageCollectionStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemTextEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemCheckEditActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemCheckEditAutoStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxRepetition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageListRepetition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditMacroControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditVisualSequenceControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
