/*
 * Shows automation sequences in a DevExpress grid with one group level, sorted by
 * SnippetModuleName and then Name, so each group row stands for one module. Callers bind data
 * through DataSource and wrap data changes in BeginUpdate and EndUpdate. That pair saves the
 * expanded groups, by module name, and the focused handle, then puts them back once the view is
 * rebuilt. Focus changes and the Delete key are passed on as events, and Enter calls Edit on the
 * focused snippet. A button column starts the focused snippet and is disabled when IsStartAllowed
 * is false. Hovering a group row shows the file name as a tooltip, with a warning when the file is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using Vector.CANalyzer.AutomationSequences.Properties;
using DevExpress.XtraEditors.Repository;
using Vector.Common.DevExpress;

namespace Vector.CANalyzer.AutomationSequences
{
    public class SnippetsGrid : UserControl
    {
        /// <summary>
        /// Module names of the groups that were expanded when StoreGroupRowState last ran. Names
        /// are kept rather than handles, because group handles are positional and can shift when
        /// rows are added or removed.
        /// </summary>
        private List<string> mExpandedGroupRows = new List<string>();
        /// <summary>
        /// Wraps the grid view; OnLoad uses it to set the grid's appearance.
        /// </summary>
        private Vector.Common.DevExpress.XtraGridGeneralService mXtraGridService;
        /// <summary>
        /// Focused handle saved by StoreGroupRowState and set back by RestoreGroupRowState. It
        /// never holds InvalidRowHandle, which is stored as 0.
        /// </summary>
        private int mFocusedRowHandle;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl mSnippetsGridControl;
        private System.Windows.Forms.BindingSource iAutomationSequenceBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView mSnippetsGridView;
        private DevExpress.Utils.ImageCollection mImageCollectionStates;
        private DevExpress.Utils.ImageCollection mImageListRepetition;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox mRepoItemImageComboBoxStates;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mRepoItemButtonEditControl;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceState;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSnippetModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn colReplayRepetition;
        private DevExpress.XtraGrid.Columns.GridColumn colStartStop;
        private DevExpress.XtraGrid.Columns.GridColumn colSnippetControl;
        private Vector.Common.DevExpress.XtraToolTipController mXtraTooltipController;

        public SnippetsGrid()
        {
            InitializeComponent();
            mXtraGridService = new Vector.Common.DevExpress.XtraGridGeneralService(mSnippetsGridView);

            // The controller is attached after InitializeComponent, and the handler then builds
            // each tooltip from the row under the mouse.
            mSnippetsGridControl.ToolTipController = mXtraTooltipController;
            mSnippetsGridControl.ToolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(mXtraTooltipController_GetActiveObjectInfo);

            // Keeps the grid's focused row independent of the binding source's current position.
            this.mSnippetsGridView.DisableCurrencyManager = true;
        }

        #region INTERNAL INTERFACE
        /// <summary>
        /// Passes through to the binding source. The designer first sets it to
        /// typeof(IAutomationSequence) so the columns are known before any data arrives.
        /// </summary>
        internal object DataSource
        {
            get { return this.iAutomationSequenceBindingSource.DataSource; }
            set { this.iAutomationSequenceBindingSource.DataSource = value; }
        }
        #endregion

        #region EVENTS
        [Browsable(true)]
        public event EventHandler SelectedSnippetFunctionChanged;
        [Browsable(true)]
        public event EventHandler RemoveSelectedSnippet;
        #endregion

        #region PROPERTIES
        internal IAutomationSequence SelectedSnippet
        {
            get
            {
                return GetSnippetFromRowHandle(this.mSnippetsGridView.FocusedRowHandle);
            }
            // Focuses the group row that holds the snippet, not the snippet's own data row. A null
            // or unknown snippet yields InvalidRowHandle.
            set
            {
                int rowHandle = GetGroupRowHandleFromSnippet(value);
                this.mSnippetsGridView.SelectRow(rowHandle);
                this.mSnippetsGridView.FocusedRowHandle = rowHandle;
            }
        }

        internal bool IsSnippetFileSelected
        {
            get { return this.mSnippetsGridView.IsGroupRow(this.mSnippetsGridView.FocusedRowHandle); }
        }
        #endregion

        #region INTERNAL METHODS
        /// <summary>
        /// On a data row, the parent group handle is used. Focus then moves to the group row, so it
        /// does not stay on a row that collapsing hid.
        /// </summary>
        internal void CollapseSelectedRow()
        {
            // collapse the parent group node
            int handle = this.mSnippetsGridView.FocusedRowHandle;
            if (!this.mSnippetsGridView.IsGroupRow(handle))
                handle = this.mSnippetsGridView.GetParentRowHandle(this.mSnippetsGridView.FocusedRowHandle);

            this.mSnippetsGridView.CollapseGroupRow(handle);

            //Select and focus the group row
            this.mSnippetsGridView.FocusedRowHandle = handle;
        }

        internal void ExpandGroupRow(IAutomationSequence snippet)
        {
            int groupRowHandle = GetGroupRowHandleFromSnippet(snippet);
            // All groups are collapsed first, so after this call only the snippet's group is
            // expanded.
            this.mSnippetsGridView.CollapseAllGroups();
            this.mSnippetsGridView.ExpandGroupRow(groupRowHandle);
            //Select and focus the group row
            this.mSnippetsGridView.SelectRow(groupRowHandle);
            this.mSnippetsGridView.FocusedRowHandle = groupRowHandle;
        }

        internal void BeginUpdate()
        {
            // State is read before BeginUpdate, while the rows still show the old data. Every call
            // must be paired with EndUpdate.
            StoreGroupRowState();
            mSnippetsGridView.BeginUpdate();
        }
        
        internal void EndUpdate()
        {
            // The view resumes first so its rows are rebuilt; only then can RestoreGroupRowState
            // find the groups by module name.
            mSnippetsGridView.EndUpdate();
            RestoreGroupRowState();
        }
        #endregion

        #region OVERRIDDEN EVENTS
        protected override void OnLoad(EventArgs e)
        {
            // Appearance is set before base.OnLoad raises Load to subscribers.
            mXtraGridService.InitAppearance();

            base.OnLoad(e);
        }
        #endregion

        #region GRID EVENTS
        private void mSnippetsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Raised for every focus change, including moves between group rows and data rows.
            RaiseSelectedSnippetChanged();
        }

        private void mSnippetsGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Only raises the event; the subscriber decides whether and how to remove the
                // snippet.
                RaiseRemoveSelectedSnippet();
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {//edit snippet
                // Nothing happens when no snippet is focused.
                if (this.SelectedSnippet != null)
                    this.SelectedSnippet.Edit();
            }
        }

        private void RaiseRemoveSelectedSnippet()
        {
            // Raised only when someone has subscribed; a new EventArgs is created each time.
            if (RemoveSelectedSnippet != null)
            {
                RemoveSelectedSnippet(this, new EventArgs());
            }
        }

        private void RaiseSelectedSnippetChanged()
        {
            if (SelectedSnippetFunctionChanged != null)
            {
                SelectedSnippetFunctionChanged(this, new EventArgs());
            }
        }

        private IAutomationSequence GetSnippetFromRowHandle(int rowHandle)
        {
            // Returns null when the handle has no row object or the row is not an
            // IAutomationSequence.
            return mSnippetsGridView.GetRow(rowHandle) as IAutomationSequence;
        }

        private int GetGroupRowHandleFromSnippet(IAutomationSequence snippet)
        {
            // InvalidRowHandle is returned for a null snippet or one that is not in the grid. Callers
            // pass it straight to SelectRow, ExpandGroupRow and FocusedRowHandle.
            int retVal = DevExpress.XtraGrid.GridControl.InvalidRowHandle;

            if (snippet == null)
                return retVal;

            // Data row handles run from 0 to DataRowCount - 1. The match compares references, so a
            // different object with equal values is not found and the method returns InvalidRowHandle.
            for (int i = 0; i < mSnippetsGridView.DataRowCount; i++)
            {
                if (snippet == GetSnippetFromRowHandle(i))
                {
                    // The group handle is returned rather than i, so callers always act on the
                    // group row. For example, a match at data row 2 returns that row's parent
                    // group handle.
                    retVal = mSnippetsGridView.GetParentRowHandle(i);
                    break;
                }
            }

            return retVal;
        }
        #endregion

        private void mXtraTooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only group rows get a tooltip. Data rows and empty space leave e.Info unset, so
            // nothing is shown.
            GridHitInfo hitInfo = this.mSnippetsGridView.CalcHitInfo(e.ControlMousePosition);
            if (this.mSnippetsGridView.IsGroupRow(hitInfo.RowHandle))
            {
                IAutomationSequence snippet = GetSnippetFromRowHandle(hitInfo.RowHandle);
                if(snippet != null)
                {
                    if (snippet.SequenceState == (int)AutomationSequenceState.eFileMissing)
                    {
                        // A missing file shows the file name as text, with
                        // Resources.InvalidSnippet as the title and a warning icon.
                        e.Info = new ToolTipControlInfo(snippet, snippet.FileName, Resources.InvalidSnippet, ToolTipIconType.Warning);
                    }
                    else
                    {
                        e.Info = new ToolTipControlInfo(snippet, snippet.FileName);
                    }
                }
            }
        }

        #region BUTTON EDIT EVENTS

        private void mRepoItemButtonEditControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The in-place editor is closed before Start. The click acts on SelectedSnippet, so it
            // relies on the focused row being the row whose button was pressed.
            mSnippetsGridView.CloseEditor();
            this.SelectedSnippet.Start();
        }

        private void mSnippetsGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs on every paint of the button column and sets the first right button to Normal
            // or Disabled from IsStartAllowed. This changes only the drawing; ShowingEditor is
            // what blocks the click.
            if (e.Column == colSnippetControl)
            {
                IAutomationSequence snippet = GetSnippetFunctionFromRowHandle(e.RowHandle);
                ButtonEditViewInfo evi = ((GridCellInfo)e.Cell).ViewInfo as ButtonEditViewInfo;
                if (evi != null && snippet != null)
                {
                    evi.RightButtons[0].State = (snippet.IsStartAllowed) ?
                      DevExpress.Utils.Drawing.ObjectState.Normal :
                      DevExpress.Utils.Drawing.ObjectState.Disabled;
                }
            }
        }

        private void mSnippetsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancels opening the button editor when start is not allowed, so a disabled button
            // cannot be pressed. When no snippet is focused, the editor opens as usual.
            if (mSnippetsGridView.FocusedColumn == colSnippetControl && SelectedSnippet != null)
            {
                e.Cancel = !SelectedSnippet.IsStartAllowed;
            }
        }

        private IAutomationSequence GetSnippetFunctionFromRowHandle(int rowHandle)
        {
            return mSnippetsGridView.GetRow(rowHandle) as IAutomationSequence;
        }
        #endregion

        private void StoreGroupRowState()
        {
            //store the expanded groups
            mExpandedGroupRows.Clear();

            // RowCount counts visible rows, group rows included; GetVisibleRowHandle turns each
            // visible index into a row handle.
            for (int i = 0; i < this.mSnippetsGridView.RowCount; i++)
            {
                int	rowHandle = this.mSnippetsGridView.GetVisibleRowHandle(i);
                if (this.mSnippetsGridView.IsGroupRow(rowHandle) && this.mSnippetsGridView.GetRowExpanded(rowHandle))
                {
                    IAutomationSequence snippet = GetSnippetFunctionFromRowHandle(rowHandle);
                    mExpandedGroupRows.Add(snippet.SnippetModuleName);
                }
            }

            //store the focused row handle
            mFocusedRowHandle = mSnippetsGridView.FocusedRowHandle;
            // FocusedRowHandle can come back as the grid's InvalidRowHandle. Storing 0 instead
            // makes RestoreGroupRowState focus the first row and not an invalid handle.
            if (mFocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                mFocusedRowHandle = 0;
        }

        private void RestoreGroupRowState()
        {
            //restore the expanded groups
            for (int i = 0; i < this.mSnippetsGridView.RowCount; i++)
            {
                int rowHandle = this.mSnippetsGridView.GetVisibleRowHandle(i);
                if (this.mSnippetsGridView.IsGroupRow(rowHandle))
                {
                    IAutomationSequence snippet = GetSnippetFunctionFromRowHandle(rowHandle);
                    if (mExpandedGroupRows.Contains(snippet.SnippetModuleName))
                        this.mSnippetsGridView.SetRowExpanded(rowHandle, true);
                }
            }
            //restore the focused row handle
            mSnippetsGridView.FocusedRowHandle = mFocusedRowHandle;
        }

        protected override void Dispose(bool disposing)
        {
            // The container disposes the image collections, binding source and tooltip controller
            // that were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Sets one group level, the sort order, the column editors and the view and button
        /// handlers. Most captions and settings are loaded from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnippetsGrid));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mRepoItemImageComboBoxStates = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.mImageCollectionStates = new DevExpress.Utils.ImageCollection(this.components);
            this.mImageListRepetition = new DevExpress.Utils.ImageCollection(this.components);
            this.colStartStop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRepoItemButtonEditControl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mSnippetsGridControl = new DevExpress.XtraGrid.GridControl();
            this.iAutomationSequenceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mSnippetsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSequenceState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSnippetModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplayRepetition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSnippetControl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mXtraTooltipController = new Vector.Common.DevExpress.XtraToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageCollectionStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageListRepetition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSnippetsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iAutomationSequenceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSnippetsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mRepoItemImageComboBoxStates
            // 
            resources.ApplyResources(this.mRepoItemImageComboBoxStates, "mRepoItemImageComboBoxStates");
            this.mRepoItemImageComboBoxStates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemImageComboBoxStates.Buttons"))))});
            this.mRepoItemImageComboBoxStates.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items"), resources.GetObject("mRepoItemImageComboBoxStates.Items1"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items2")))),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items3"), resources.GetObject("mRepoItemImageComboBoxStates.Items4"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items5")))),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("mRepoItemImageComboBoxStates.Items6"), resources.GetObject("mRepoItemImageComboBoxStates.Items7"), ((int)(resources.GetObject("mRepoItemImageComboBoxStates.Items8"))))});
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
            // mImageListRepetition
            // 
            this.mImageListRepetition.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("mImageListRepetition.ImageStream")));
            this.mImageListRepetition.Images.SetKeyName(0, "Once2.png");
            this.mImageListRepetition.Images.SetKeyName(1, "Periodically.png");
            this.mImageListRepetition.Images.SetKeyName(2, "PeriodicallyUserDefined.png");
            // 
            // colStartStop
            // 
            resources.ApplyResources(this.colStartStop, "colStartStop");
            this.colStartStop.ColumnEdit = this.mRepoItemButtonEditControl;
            this.colStartStop.Name = "colStartStop";
            this.colStartStop.OptionsColumn.AllowSize = false;
            this.colStartStop.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colStartStop.OptionsColumn.FixedWidth = true;
            this.colStartStop.OptionsColumn.ShowCaption = false;
            // 
            // mRepoItemButtonEditControl
            // 
            resources.ApplyResources(this.mRepoItemButtonEditControl, "mRepoItemButtonEditControl");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            this.mRepoItemButtonEditControl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRepoItemButtonEditControl.Buttons"))), resources.GetString("mRepoItemButtonEditControl.Buttons1"), ((int)(resources.GetObject("mRepoItemButtonEditControl.Buttons2"))), ((bool)(resources.GetObject("mRepoItemButtonEditControl.Buttons3"))), ((bool)(resources.GetObject("mRepoItemButtonEditControl.Buttons4"))), ((bool)(resources.GetObject("mRepoItemButtonEditControl.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mRepoItemButtonEditControl.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mRepoItemButtonEditControl.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("mRepoItemButtonEditControl.Buttons8"), resources.GetObject("mRepoItemButtonEditControl.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mRepoItemButtonEditControl.Buttons10"))), ((bool)(resources.GetObject("mRepoItemButtonEditControl.Buttons11"))))});
            this.mRepoItemButtonEditControl.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mRepoItemButtonEditControl.Mask.AutoComplete")));
            this.mRepoItemButtonEditControl.Mask.BeepOnError = ((bool)(resources.GetObject("mRepoItemButtonEditControl.Mask.BeepOnError")));
            this.mRepoItemButtonEditControl.Mask.EditMask = resources.GetString("mRepoItemButtonEditControl.Mask.EditMask");
            this.mRepoItemButtonEditControl.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mRepoItemButtonEditControl.Mask.IgnoreMaskBlank")));
            this.mRepoItemButtonEditControl.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mRepoItemButtonEditControl.Mask.MaskType")));
            this.mRepoItemButtonEditControl.Mask.PlaceHolder = ((char)(resources.GetObject("mRepoItemButtonEditControl.Mask.PlaceHolder")));
            this.mRepoItemButtonEditControl.Mask.SaveLiteral = ((bool)(resources.GetObject("mRepoItemButtonEditControl.Mask.SaveLiteral")));
            this.mRepoItemButtonEditControl.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mRepoItemButtonEditControl.Mask.ShowPlaceHolders")));
            this.mRepoItemButtonEditControl.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mRepoItemButtonEditControl.Mask.UseMaskAsDisplayFormat")));
            this.mRepoItemButtonEditControl.Name = "mRepoItemButtonEditControl";
            this.mRepoItemButtonEditControl.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.mRepoItemButtonEditControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mRepoItemButtonEditControl_ButtonClick);
            // 
            // mSnippetsGridControl
            // 
            resources.ApplyResources(this.mSnippetsGridControl, "mSnippetsGridControl");
            this.mSnippetsGridControl.DataSource = this.iAutomationSequenceBindingSource;
            this.mSnippetsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("mSnippetsGridControl.EmbeddedNavigator.AccessibleDescription");
            this.mSnippetsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("mSnippetsGridControl.EmbeddedNavigator.AccessibleName");
            this.mSnippetsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.mSnippetsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.Anchor")));
            this.mSnippetsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.BackgroundImage")));
            this.mSnippetsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.mSnippetsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.ImeMode")));
            this.mSnippetsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.TextLocation")));
            this.mSnippetsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("mSnippetsGridControl.EmbeddedNavigator.ToolTip");
            this.mSnippetsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("mSnippetsGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.mSnippetsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("mSnippetsGridControl.EmbeddedNavigator.ToolTipTitle");
            this.mSnippetsGridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mSnippetsGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSnippetsGridControl.LookAndFeel.UseWindowsXPTheme = true;
            this.mSnippetsGridControl.MainView = this.mSnippetsGridView;
            this.mSnippetsGridControl.Name = "mSnippetsGridControl";
            this.mSnippetsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.mRepoItemImageComboBoxStates,
                this.mRepoItemButtonEditControl});
            this.mSnippetsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.mSnippetsGridView});
            // 
            // iAutomationSequenceBindingSource
            // 
            this.iAutomationSequenceBindingSource.DataSource = typeof(IAutomationSequence);
            // 
            // mSnippetsGridView
            // 
            resources.ApplyResources(this.mSnippetsGridView, "mSnippetsGridView");
            this.mSnippetsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colSequenceState,
                this.colFileName,
                this.colName,
                this.colSnippetModuleName,
                this.colReplayRepetition,
                this.colSnippetControl});
            this.mSnippetsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.mSnippetsGridView.GridControl = this.mSnippetsGridControl;
            this.mSnippetsGridView.GroupCount = 1;
            this.mSnippetsGridView.Name = "mSnippetsGridView";
            this.mSnippetsGridView.OptionsCustomization.AllowFilter = false;
            this.mSnippetsGridView.OptionsCustomization.AllowGroup = false;
            this.mSnippetsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.mSnippetsGridView.OptionsDetail.ShowDetailTabs = false;
            this.mSnippetsGridView.OptionsFilter.AllowFilterEditor = false;
            this.mSnippetsGridView.OptionsFind.AllowFindPanel = false;
            this.mSnippetsGridView.OptionsMenu.EnableColumnMenu = false;
            this.mSnippetsGridView.OptionsNavigation.UseTabKey = false;
            this.mSnippetsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.mSnippetsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mSnippetsGridView.OptionsView.ShowGroupPanel = false;
            this.mSnippetsGridView.OptionsView.ShowIndicator = false;
            this.mSnippetsGridView.PaintStyleName = "WindowsXP";
            this.mSnippetsGridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.mSnippetsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSnippetModuleName, DevExpress.Data.ColumnSortOrder.Ascending),
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mSnippetsGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mSnippetsGridView_CustomDrawCell);
            this.mSnippetsGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.mSnippetsGridView_ShowingEditor);
            this.mSnippetsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.mSnippetsGridView_FocusedRowChanged);
            this.mSnippetsGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mSnippetsGridView_KeyDown);
            // 
            // colSequenceState
            // 
            resources.ApplyResources(this.colSequenceState, "colSequenceState");
            this.colSequenceState.ColumnEdit = this.mRepoItemImageComboBoxStates;
            this.colSequenceState.FieldName = "SequenceState";
            this.colSequenceState.Name = "colSequenceState";
            this.colSequenceState.OptionsColumn.AllowEdit = false;
            this.colSequenceState.OptionsColumn.AllowFocus = false;
            this.colSequenceState.OptionsColumn.AllowMove = false;
            this.colSequenceState.OptionsColumn.AllowSize = false;
            this.colSequenceState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSequenceState.OptionsColumn.FixedWidth = true;
            this.colSequenceState.OptionsColumn.ReadOnly = true;
            this.colSequenceState.OptionsColumn.ShowCaption = false;
            // 
            // colFileName
            // 
            resources.ApplyResources(this.colFileName, "colFileName");
            this.colFileName.FieldName = "FileName";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.ReadOnly = true;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsFilter.AllowAutoFilter = false;
            this.colName.OptionsFilter.AllowFilter = false;
            // 
            // colSnippetModuleName
            // 
            resources.ApplyResources(this.colSnippetModuleName, "colSnippetModuleName");
            this.colSnippetModuleName.FieldName = "SnippetModuleName";
            this.colSnippetModuleName.Name = "colSnippetModuleName";
            this.colSnippetModuleName.OptionsColumn.AllowEdit = false;
            this.colSnippetModuleName.OptionsColumn.AllowFocus = false;
            this.colSnippetModuleName.OptionsColumn.AllowSize = false;
            this.colSnippetModuleName.OptionsColumn.ReadOnly = true;
            this.colSnippetModuleName.OptionsColumn.ShowCaption = false;
            this.colSnippetModuleName.OptionsFilter.AllowAutoFilter = false;
            this.colSnippetModuleName.OptionsFilter.AllowFilter = false;
            this.colSnippetModuleName.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // colReplayRepetition
            // 
            resources.ApplyResources(this.colReplayRepetition, "colReplayRepetition");
            this.colReplayRepetition.FieldName = "ReplayRepetition";
            this.colReplayRepetition.Name = "colReplayRepetition";
            // 
            // colSnippetControl
            // 
            resources.ApplyResources(this.colSnippetControl, "colSnippetControl");
            this.colSnippetControl.ColumnEdit = this.mRepoItemButtonEditControl;
            this.colSnippetControl.Name = "colSnippetControl";
            this.colSnippetControl.OptionsColumn.AllowMove = false;
            this.colSnippetControl.OptionsColumn.AllowShowHide = false;
            this.colSnippetControl.OptionsColumn.AllowSize = false;
            this.colSnippetControl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSnippetControl.OptionsColumn.FixedWidth = true;
            this.colSnippetControl.OptionsColumn.ShowCaption = false;
            this.colSnippetControl.OptionsFilter.AllowAutoFilter = false;
            this.colSnippetControl.OptionsFilter.AllowFilter = false;
            this.colSnippetControl.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // mXtraTooltipController
            // 
            this.mXtraTooltipController.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.Appearance.BackColor")));
            this.mXtraTooltipController.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.Appearance.ForeColor")));
            this.mXtraTooltipController.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mXtraTooltipController.Appearance.GradientMode")));
            this.mXtraTooltipController.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mXtraTooltipController.Appearance.Image")));
            this.mXtraTooltipController.Appearance.Options.UseBackColor = true;
            this.mXtraTooltipController.Appearance.Options.UseForeColor = true;
            this.mXtraTooltipController.AppearanceTitle.BackColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.AppearanceTitle.BackColor")));
            this.mXtraTooltipController.AppearanceTitle.ForeColor = ((System.Drawing.Color)(resources.GetObject("mXtraTooltipController.AppearanceTitle.ForeColor")));
            this.mXtraTooltipController.AppearanceTitle.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mXtraTooltipController.AppearanceTitle.GradientMode")));
            this.mXtraTooltipController.AppearanceTitle.Image = ((System.Drawing.Image)(resources.GetObject("mXtraTooltipController.AppearanceTitle.Image")));
            this.mXtraTooltipController.AppearanceTitle.Options.UseBackColor = true;
            this.mXtraTooltipController.AppearanceTitle.Options.UseForeColor = true;
            this.mXtraTooltipController.MaxWidth = 500;
            this.mXtraTooltipController.UseNativeLookAndFeel = true;
            // 
            // SnippetsGrid
            // 
            resources.ApplyResources(this, "$this");
            this.mXtraTooltipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSnippetsGridControl);
            this.Name = "SnippetsGrid";
            this.mXtraTooltipController.SetTitle(this, resources.GetString("$this.Title"));
            this.mXtraTooltipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.mXtraTooltipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemImageComboBoxStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageCollectionStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mImageListRepetition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRepoItemButtonEditControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSnippetsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iAutomationSequenceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSnippetsGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
