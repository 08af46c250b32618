/*
 * Hosts three tab pages for visual sequences, macros and snippets, each with a grid bound to a
 * list from the automation sequence service and with a toolbar and context menu that share one
 * item-click handler per page. The constructor fetches the service, builds the designer controls,
 * then removes or restricts pages by feature option and restores the last selected tab. Handle
 * creation subscribes to measurement, configuration and service list events, and handle
 * destruction removes them. mSuppressGUIUpdates makes the permission checks return false and the
 * enable routines do nothing between a configuration closing and reopening or after the handle is
 * gone. The macro detail editors are bound both ways to the selected macro, with
 * mReadDataInProgress separating loads from saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

using DevExpress.XtraGrid.Columns;

namespace Vector.CANalyzer.AutomationSequences
{
    public partial class AutomationSequencesMainView : UserControl, IControlButtonCallbacks
    {
        #region private data members

        /// <summary>
        /// Supplies the application object, the three feature options, the measurement events and
        /// the stored tab index that survives destruction and recreation of this view.
        /// </summary>
        private IComponentWrapperInternal mComponentWrapper;
        /// <summary>
        /// Fetched once in the constructor; its Macros, VisualSequences and SnippetFunctions lists
        /// act both as grid data sources and as event sources, and it answers IsAddSnippetAllowed
        /// and holds the snippet debug-mode flag.
        /// </summary>
        private IAutomationSequenceService mAutomationService;
        /// <summary>
        /// Give protection against range errors or bad initialized control features
        /// </summary>
        bool mReadDataInProgress;
        /// <summary>
        /// Don' update any controls if this flag is set.
        /// </summary>
        bool mSuppressGUIUpdates;
        #endregion

        /// <summary>
        /// The order matters: the wrapper and service must be set before
        /// ApplyCANoeCANalyzerFeatureMatrix binds the grids, and the tab index can only be restored
        /// after the matrix has removed any unavailable pages.
        /// </summary>
        internal AutomationSequencesMainView(IComponentWrapperInternal componentWrapper)
        {
            mComponentWrapper = componentWrapper;
            mAutomationService = mComponentWrapper.CANoeApplication.GetService(typeof(IAutomationSequenceService)) as IAutomationSequenceService;
            InitializeComponent();
            // This must run after InitializeComponent, because it touches the designer-created
            // pages and grids. It also needs mAutomationService, which is fetched above.
            ApplyCANoeCANalyzerFeatureMatrix();

            // The bound check is needed because the feature matrix may have removed pages. If
            // index 2 was stored and the snippet page is gone, TabCount is 2 and the default first
            // page stays selected. Setting a different index raises SelectedIndexChanged, which
            // writes the same value back to the wrapper.
            if (mSequencesTabControl.TabCount > mComponentWrapper.SelectedTabPage)
            {
                mSequencesTabControl.SelectedIndex = mComponentWrapper.SelectedTabPage;
            }

            Text = Properties.Resources.Title;
        }

        /// <summary>
        /// Register events
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call runs first, then suppression is lifted. This has to happen before
            // EnableControls, because the enable routines it calls do nothing while
            // mSuppressGUIUpdates is set.
            base.OnHandleCreated(e);
            mSuppressGUIUpdates = false;
            // Brings button states in line with the current measurement state, because the handle
            // may be created while a measurement is already running and no start event would
            // follow.
            EnableControls(mComponentWrapper.CANoeApplication.IsMeasurementRunning);
            // Subscriptions follow the handle's lifetime. A recreated handle subscribes again
            // after OnHandleDestroyed removed them, so each subscription here needs a matching
            // removal there to avoid duplicate handler calls.
            mComponentWrapper.MeasurementStarted += new EventHandler(mComponentWrapper_MeasurementStarted);
            mComponentWrapper.MeasurementStoppped += new EventHandler(mComponentWrapper_MeasurementStoppped);
            mComponentWrapper.CANoeApplication.Configuration.ConfigurationClosing += new EventHandler(Configuration_ConfigurationClosing);
            mComponentWrapper.CANoeApplication.Configuration.ConfigurationOpened += new EventHandler(Configuration_ConfigurationOpened);

            // Service list events keep toolbar and editor enabled states current when a sequence's
            // state changes outside this view.
            mAutomationService.Macros.ListChanged += new ListChangedEventHandler(Macros_ListChanged);
            mAutomationService.VisualSequences.ListChanged += new ListChangedEventHandler(VisualSequences_ListChanged);
            mAutomationService.SnippetFunctions.ListChanged += new ListChangedEventHandler(SnippetFunctions_ListChanged);
            // SnippetsChanging and SnippetsChanged bracket each snippet or folder addition and
            // removal so the grid is updated in one batch.
            mAutomationService.SnippetsChanging += new EventHandler(mAutomationService_SnippetsChanging);
            mAutomationService.SnippetsChanged += new EventHandler(mAutomationService_SnippetsChanged);
        }

        /// <summary>
        /// Unregister all events, otherwise this control would be kept alive by the event sources
        /// and won't be garbage collected.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Suppression is set before the events are removed so that any handler still called
            // during teardown leaves the controls untouched.
            base.OnHandleDestroyed(e);
            mSuppressGUIUpdates = true;
            // A new delegate instance removes the earlier subscription because delegates compare
            // equal by target and method.
            mComponentWrapper.MeasurementStarted -= new EventHandler(mComponentWrapper_MeasurementStarted);
            mComponentWrapper.MeasurementStoppped -= new EventHandler(mComponentWrapper_MeasurementStoppped);
            mComponentWrapper.CANoeApplication.Configuration.ConfigurationClosing -= new EventHandler(Configuration_ConfigurationClosing);
            mComponentWrapper.CANoeApplication.Configuration.ConfigurationOpened -= new EventHandler(Configuration_ConfigurationOpened);

            mAutomationService.Macros.ListChanged -= new ListChangedEventHandler(Macros_ListChanged);
            mAutomationService.VisualSequences.ListChanged -= new ListChangedEventHandler(VisualSequences_ListChanged);
            mAutomationService.SnippetFunctions.ListChanged -= new ListChangedEventHandler(SnippetFunctions_ListChanged);
            mAutomationService.SnippetsChanging -= new EventHandler(mAutomationService_SnippetsChanging);
            mAutomationService.SnippetsChanged -= new EventHandler(mAutomationService_SnippetsChanged);
        }

        #region event and callback handling

        /// <summary>
        /// Called if the selected tab page index has changed.
        /// Store the index to have right tab peage selected if this control is destroyed and recreated again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSequencesTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The wrapper keeps the index so the constructor of a recreated view can reselect the
            // same page.
            mComponentWrapper.SelectedTabPage = mSequencesTabControl.SelectedIndex;
        }

        /// <summary>
        /// Event handler for a stopped measurement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComponentWrapper_MeasurementStoppped(object sender, EventArgs e)
        {
            // Stopping passes false, which re-enables the snippet debug toggle unless snippets are
            // read-only.
            EnableControls(false);
        }

        /// <summary>
        ///  Event handler for a started measurement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mComponentWrapper_MeasurementStarted(object sender, EventArgs e)
        {
            // Starting passes true, which locks the snippet debug toggle for the duration of the
            // measurement.
            EnableControls(true);
        }

        /// <summary>
        /// Event handler for an opened configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configuration_ConfigurationOpened(object sender, EventArgs e)
        {
            // Ends the suppression started when the configuration began closing. Button states are
            // recomputed later by selection, list or measurement events, not here.
            mSuppressGUIUpdates = false;
        }

        /// <summary>
        /// Event handler for a closing configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configuration_ConfigurationClosing(object sender, EventArgs e)
        {
            // From here until the next configuration opens, every permission check returns false
            // and control button clicks are ignored, so no action reaches sequences that are being
            // unloaded.
            mSuppressGUIUpdates = true;
        }

        private void AutomationSequencesMainView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Forwards the help request to the application with a fixed topic id.
            mComponentWrapper.CANoeApplication.ShowHelp(241u);
        }

        /// <summary>
        /// Event handler for SnippetsChanging, called before a snippet (or folder) is added to SnippetFunctions
        /// or removed from SnippetFunctions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAutomationService_SnippetsChanging(object sender, EventArgs e)
        {
            // Every BeginUpdate here relies on the service raising SnippetsChanged afterwards so
            // the matching EndUpdate runs.
            mSnippetsGrid.BeginUpdate();
        }

        /// <summary>
        /// Event handler for SnippetsChanged, called after a snippet (or folder) is added to SnippetFunctions
        /// or removed from SnippetFunctions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mAutomationService_SnippetsChanged(object sender, EventArgs e)
        {
            // Closes the batch opened by mAutomationService_SnippetsChanging.
            mSnippetsGrid.EndUpdate();
        }

        #endregion

        #region private methods
        /// <summary>
        /// Each of the three features is handled the same way. eNotAvailable removes its page. Any
        /// other option binds the grid to the service list, and eReadOnly disables only the
        /// creation entries, leaving remove, edit and rename to the per-item checks.
        /// </summary>
        private void ApplyCANoeCANalyzerFeatureMatrix()
        {
            //Enable/Disable features and remove pages depending on the feature options
            if (mComponentWrapper.MacroOptions == FeatureOptions.eNotAvailable)
            {
                // Removing a page shifts the indexes of later pages, which affects the stored tab
                // index restored in the constructor.
                mSequencesTabControl.TabPages.Remove(mPageMacros);
            }
            else
            {
                // Makes this view answer the grid's questions about its per-row Start, Stop and
                // Pause or Record buttons and receive their clicks.
                mMacrosGrid.ControlButtonCallbacks = this;
                mMacrosGrid.DataSource = mAutomationService.Macros;
                if (mComponentWrapper.MacroOptions == FeatureOptions.eReadOnly)
                {
                    // Both the toolbar buttons and their context menu twins are disabled, because
                    // either can start the add dialog.
                    mTSBtAddMacro.Enabled = false;
                    mTSBtNewMacro.Enabled = false;
                    mNewMacroToolStripMenuItem.Enabled = false;
                    mAddMacroToolStripMenuItem.Enabled = false;
                }
            }
            if (mComponentWrapper.SnippetOptions == FeatureOptions.eNotAvailable)
            {
                mSequencesTabControl.TabPages.Remove(mPageSnippets);
            }
            else
            {
                // The snippets grid gets no ControlButtonCallbacks; snippets are handled only
                // through the toolbar, context menu and grid removal event.
                mSnippetsGrid.DataSource = mAutomationService.SnippetFunctions;
                if (mComponentWrapper.SnippetOptions == FeatureOptions.eReadOnly)
                {
                    mTSBtNewSnippet.Enabled = false;
                    mTSBtAddSnippet.Enabled = false;
                    // EnableControls also keeps this toggle disabled for eReadOnly, so it stays
                    // off after measurement changes.
                    mTSBtDebugModeSnippets.Enabled = false;
                    mNewSnippetToolStripMenuItem.Enabled = false;
                    mAddSnippetToolStripMenuItem.Enabled = false;
                }
            }

            if (mComponentWrapper.VisualSequenceOptions == FeatureOptions.eNotAvailable)
            {
                mSequencesTabControl.TabPages.Remove(mPageVisualSequences);
            }
            else
            {
                mVisualSequencesGrid.ControlButtonCallbacks = this;
                // The grid reads visual sequences straight from the service list, so additions and
                // removals by the service appear without extra code here.
                mVisualSequencesGrid.DataSource = mAutomationService.VisualSequences;

                if (mComponentWrapper.VisualSequenceOptions == FeatureOptions.eReadOnly)
                {
                    mTSBtNewVisualSequence.Enabled = false;
                    mTSBtImportVisualSequence.Enabled = false;
                    mNewVisualSequenceToolStripMenuItem.Enabled = false;
                    // The import toolbar button and the template menu item both open the dialog
                    // for an existing file, so both are disabled.
                    mNewFromTemplateToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enable/Disable all controls
        /// </summary>
        private void EnableControls(bool measurementRunning)
        {
            // measurementRunning only affects the debug-mode toggle; the other buttons are
            // recomputed from the selected items' own flags.
            EnableVisualSequenceButtons();
            EnableMacroEditors();
            EnableSnippetButtons();

            // Setting Checked to a different value raises CheckedChanged, whose handler writes the
            // same value back to the service, so nothing changes in effect.
            mTSBtDebugModeSnippets.Checked = mAutomationService.LoadSnippetsInAppDomains;
            // The snippet debug-mode toggle can change only while no measurement runs and the
            // snippet feature is not read-only. Its checked state is reloaded from the service
            // each time.
            mTSBtDebugModeSnippets.Enabled = !measurementRunning && mComponentWrapper.SnippetOptions != FeatureOptions.eReadOnly;
            // Redraws the snippet grid so rows reflect the measurement state that has just
            // changed.
            mSnippetsGrid.Refresh();
        }

        #region Event Handling AutomationSequenceSelectionDialog

        /// <summary>
        /// Displays a dialog to choose a file or add a new one. Sets the sequence type
        /// </summary>
        /// <param name="type"></param>
        /// <param name="newSequence"></param>
        private void ChooseAutomationSequence(AutomationSequenceType type, bool newSequence)
        {
            // The dialog chooses a name and a file for either a new sequence or an existing one.
            // Only after OK does the service add the sequence, and a null result means nothing was
            // added, so neither the configuration nor the selection is touched.
            AutomationSequenceSelectionDialog selectSequenceDialog = new AutomationSequenceSelectionDialog(type, newSequence, mAutomationService, mComponentWrapper.CANoeApplication);
            if (DialogResult.OK == selectSequenceDialog.ShowDialog(this))
            {
                IAutomationSequence currentSequence = mAutomationService.AddAutomationSequence
                    (type, selectSequenceDialog.AutomationSequenceName, selectSequenceDialog.FileName);
                if (null != currentSequence)
                {
                    // The configuration is marked modified only when the service actually returned
                    // a new sequence.
                    mComponentWrapper.CANoeApplication.Configuration.SetModified();
                    if (type == AutomationSequenceType.eMacro)
                    {
                        // New macros can start recording at once if the dialog asked for it;
                        // imported existing macros are switched to read-only instead.
                        if (newSequence)
                        {
                            if (selectSequenceDialog.RecordMacroImmediatly)
                            {
                                currentSequence.Record();
                            }
                        }
                        else
                        {
                            currentSequence.ReadOnly = true;
                        }
                        // The new macro is selected first, then its values are loaded with save
                        // false, so the editors show the new macro and do not write the previous
                        // editor contents into it.
                        mMacrosGrid.SelectedAutomationSequence = currentSequence;
                        UpdateMacroDetailEditors(false);
                    }
                    else if (type == AutomationSequenceType.eVisualSequence)
                    {
                        // A new or imported visual sequence is selected and opened in its editor
                        // at once.
                        mVisualSequencesGrid.SelectedAutomationSequence = currentSequence;
                        currentSequence.Edit();
                        EnableSnippetButtons();
                    }
                    else if (type == AutomationSequenceType.eSnippetModule)
                    {
                        // For a snippet module the grid only expands the group row of the new
                        // module; no selection or edit follows.
                        mSnippetsGrid.ExpandGroupRow(currentSequence);
                    }
                }
            }
            // Disposed once the dialog result has been handled, whether or not OK was chosen.
            selectSequenceDialog.Dispose();
        }

        /// <summary>
        /// Does nothing for a null service or a null sequence; otherwise removes through the
        /// service and then marks the configuration modified.
        /// </summary>
        private void RemoveAutomationSequence(IAutomationSequence automationSequence)
        {
            if (null != mAutomationService && null != automationSequence)
            {
                mAutomationService.RemoveAutomationSequence(automationSequence);
                mComponentWrapper.CANoeApplication.Configuration.SetModified();
            }
        }

        /// <summary>
        /// Tolerates a null argument because the grids can have no selection when a toolbar or menu
        /// item is clicked.
        /// </summary>
        private void EditAutomationSequence(IAutomationSequence automationSequence)
        {
            if (null != automationSequence)
            {
                automationSequence.Edit();
            }
        }

        /// <summary>
        /// Called only for snippets; a null selection is ignored.
        /// </summary>
        private void CompileAutomationSequence(IAutomationSequence automationSequence)
        {
            if (null != automationSequence)
            {
                automationSequence.Compile();
            }
        }

        #endregion

        #region implements IControlButtonCallbacks

        /// <summary>
        /// Set Button appearance. Three buttons expeced.
        /// </summary>
        /// <param name="automationSequence"></param>
        /// <param name="editorButtons"></param>
        public void ApplyControlButtonDisplayStyle(IAutomationSequence automationSequence, EditorButtonObjectCollection editorButtons)
        {
            // Index 0 is Start, 1 is Stop and 2 is Pause for visual sequences or Record for
            // macros. Any other count than three, a null sequence or suppression leaves every
            // state unchanged, and for other sequence types button 2 keeps its state.
            if (null != automationSequence // is mandantory
                && 3 == editorButtons.Count // is mandantory
                && !mSuppressGUIUpdates)
            {
                // Each state maps the sequence's permission to Normal or Disabled, so for example
                // a stopped macro that allows start draws button 0 as Normal.
                editorButtons[0].State = (automationSequence.IsStartAllowed) ?
                    DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
                editorButtons[1].State = (automationSequence.IsStopAllowed) ?
                    DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
                if (automationSequence.SequenceType == AutomationSequenceType.eVisualSequence)
                {
                    editorButtons[2].State = (automationSequence.IsPauseAllowed) ?
                        DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
                }
                else if (automationSequence.SequenceType == AutomationSequenceType.eMacro)
                {
                    editorButtons[2].State = (automationSequence.IsRecordAllowed) ?
                        DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled;
                }
            }
        }

        /// <summary>
        /// Set Button editablitity. Three buttons expeced.
        /// </summary>
        /// <param name="automationSequence"></param>
        /// <param name="editorButtons"></param>
        public void ApplyControlButtonEnabled(IAutomationSequence automationSequence, EditorButtonCollection editorButtons)
        {
            // Unlike the display style method, button 2 is set for every type: anything other than
            // a visual sequence uses IsRecordAllowed.
            if (null != automationSequence // is mandantory
                && 3 == editorButtons.Count // is mandantory
                && !mSuppressGUIUpdates)
            {
                editorButtons[0].Enabled = automationSequence.IsStartAllowed;
                editorButtons[1].Enabled = automationSequence.IsStopAllowed;
                editorButtons[2].Enabled = (automationSequence.SequenceType == AutomationSequenceType.eVisualSequence) ?
                    automationSequence.IsPauseAllowed : automationSequence.IsRecordAllowed;
            }
        }

        /// <summary>
        /// Event handler for automation control button click events.
        /// </summary>
        /// <param name="automationSequence"></param>
        /// <param name="buttonIndex"></param>
        public void ControlButtonClicked(IAutomationSequence automationSequence, int buttonIndex)
        {
            // Clicks are dropped during suppression. An index outside 0 to 2, or button 2 on a
            // type that is neither visual sequence nor macro, does nothing.
            if (null != automationSequence && !mSuppressGUIUpdates)
            {
                switch (buttonIndex)
                {
                    case 0: // Start
                        automationSequence.Start();
                        break;
                    case 1: // Stop
                        automationSequence.Stop();
                        break;
                    case 2: // Pause/Record
                        if (automationSequence.SequenceType == AutomationSequenceType.eVisualSequence)
                        {
                            automationSequence.Pause();
                        }
                        else if (automationSequence.SequenceType == AutomationSequenceType.eMacro)
                        {
                            automationSequence.Record();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Decide whether a automation sequence can be edited
        /// </summary>
        /// <param name="automationSequence"></param>
        /// <returns></returns>
        public bool IsEditAllowed(IAutomationSequence automationSequence)
        {
            // Null or suppression gives false before the sequence's own IsEditAllowed is asked;
            // menus and toolbar edit buttons rely on this.
            if (null == automationSequence)
            {
                return false;
            }
            if (mSuppressGUIUpdates)
            {
                return false;
            }

            return automationSequence.IsEditAllowed;
        }

        /// <summary>
        /// Decide whether a automation sequence can be deleted
        /// </summary>
        /// <param name="automationSequence"></param>
        /// <returns></returns>
        public bool IsDeleteAllowed(IAutomationSequence automationSequence)
        {
            // Besides removal, this check also gates renaming in both context menus and in the
            // rename methods.
            if (null == automationSequence)
            {
                return false;
            }
            if (mSuppressGUIUpdates)
            {
                return false;
            }

            return automationSequence.IsDeleteAllowed;
        }

        /// <summary>
        /// Not part of the callback interface; only the snippet toolbar and menu use it.
        /// </summary>
        private bool IsCompileAllowed(IAutomationSequence automationSequence)
        {
            if (null == automationSequence)
            {
                return false;
            }
            if (mSuppressGUIUpdates)
            {
                return false;
            }

            return automationSequence.IsCompileAllowed;
        }

        /// <summary>
        /// Get the user defined repetition count from the automation sequence
        /// </summary>
        public string GetCustomRepetition(IAutomationSequence automationSequence)
        {
            // The suffix, for example " (5)", appears only when ReplayRepetition is the
            // user-defined repetition, the same value that enables the repetition editor. In every
            // other case it is an empty string.
            if (null != automationSequence && AutomationSequencesGrid.cUserDefinedRepetitionIndex == automationSequence.ReplayRepetition
                && !mSuppressGUIUpdates)
            {
                return String.Format(" ({0})", automationSequence.UserDefinedRepetition);
            }
            return String.Empty;
        }
        #endregion

        #region visualSequences event handling

        /// <summary>
        /// Recomputed on every opening from the current selection. Rename follows delete
        /// permission. The New and From Template items are not touched here, so they keep the state
        /// the feature matrix gave them.
        /// </summary>
        private void mVisualSequencesContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            IAutomationSequence automationSequence = mVisualSequencesGrid.SelectedAutomationSequence;
            mEditVisualSequenceToolStripMenuItem.Enabled = IsEditAllowed(automationSequence);
            mRemoveVisualSequenceToolStripMenuItem.Enabled = IsDeleteAllowed(automationSequence);
            mRenameVisualSequenceToolStripMenuItem.Enabled = IsDeleteAllowed(automationSequence);
        }

        /// <summary>
        /// Event handler for all item clicks the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VisualSequenceItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // One handler serves both the context menu and the toolbar, so each branch compares
            // the clicked item with the menu item and its toolbar twin; rename exists only in the
            // menu, and separator clicks match no branch.
            if (e.ClickedItem == mNewVisualSequenceToolStripMenuItem || e.ClickedItem == mTSBtNewVisualSequence) // add new visual sequence specify name
            {
                ChooseAutomationSequence(AutomationSequenceType.eVisualSequence, true);
            }
            else if (e.ClickedItem == mNewFromTemplateToolStripMenuItem || e.ClickedItem == mTSBtImportVisualSequence) // add existing visual sequence in dialog
            {
                // false asks the dialog for an existing file rather than a new one.
                ChooseAutomationSequence(AutomationSequenceType.eVisualSequence, false);
            }
            else if (e.ClickedItem == mRemoveVisualSequenceToolStripMenuItem || e.ClickedItem == mTSBtRemoveVisualSequence) // remove sequence
            {
                // Goes through the permission check again, so a toolbar click cannot remove an
                // item that delete permission would refuse.
                RemoveSelectedVisualSequence();
            }
            else if (e.ClickedItem == mEditVisualSequenceToolStripMenuItem || e.ClickedItem == mTSBtEditVisualSequence) // edit
            {
                EditAutomationSequence(mVisualSequencesGrid.SelectedAutomationSequence);
            }
            else if (e.ClickedItem == mRenameVisualSequenceToolStripMenuItem)
            {
                RenameSelectedVisualSequence();
            }
        }
        #endregion

        #region macros event handling
        /// <summary>
        /// Same pattern as the visual sequence menu: remove and rename follow delete permission,
        /// edit follows edit permission, and New and Add keep their feature-matrix state.
        /// </summary>
        private void mMacrosContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            IAutomationSequence automationSequence = mMacrosGrid.SelectedAutomationSequence;
            mRemoveMacroToolStripMenuItem.Enabled = IsDeleteAllowed(automationSequence);
            mRenameMacroToolStripMenuItem.Enabled = IsDeleteAllowed(automationSequence);
            mEditMacroToolStripMenuItem.Enabled = IsEditAllowed(automationSequence);
        }

        /// <summary>
        /// Shared by the macro toolbar and the macro context menu; the Add entries open the dialog
        /// for an existing macro file, which is then set read-only.
        /// </summary>
        private void MacroItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == mNewMacroToolStripMenuItem || e.ClickedItem == mTSBtNewMacro) // add new macro specify name
            {
                ChooseAutomationSequence(AutomationSequenceType.eMacro, true);
            }
            else if (e.ClickedItem == mAddMacroToolStripMenuItem || e.ClickedItem == mTSBtAddMacro) // add existing macro in dialog
            {
                ChooseAutomationSequence(AutomationSequenceType.eMacro, false);
            }
            else if (e.ClickedItem == mRemoveMacroToolStripMenuItem || e.ClickedItem == mTSBtRemoveMacro) // remove sequence
            {
                RemoveSelectedMacro();
            }
            else if (e.ClickedItem == mEditMacroToolStripMenuItem || e.ClickedItem == mTSBtEditMacro) // edit
            {
                EditAutomationSequence(mMacrosGrid.SelectedAutomationSequence);
            }
            else if (e.ClickedItem == mRenameMacroToolStripMenuItem)
            {
                RenameSelectedMacro();
            }
        }
        #endregion

        #region snippet event handling
        /// <summary>
        /// Add and New are set from the service on every opening, so their state follows
        /// IsAddSnippetAllowed rather than the value set in the feature matrix.
        /// </summary>
        private void mSnippetsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            IAutomationSequence automationSequence = mSnippetsGrid.SelectedSnippet;
            mEditSnippetToolStripMenuItem.Enabled = IsEditAllowed(automationSequence);
            mCompileSnippetToolStripMenuItem.Enabled = IsCompileAllowed(automationSequence);
            mRemoveSnippetToolStripMenuItem.Enabled = IsDeleteAllowed(automationSequence);
            mAddSnippetToolStripMenuItem.Enabled = mAutomationService.IsAddSnippetAllowed;
            mNewSnippetToolStripMenuItem.Enabled = mAutomationService.IsAddSnippetAllowed;
        }

        /// <summary>
        /// The debug-mode button is on the same toolbar but has no branch here; its CheckedChanged
        /// handler handles it.
        /// </summary>
        private void SnippetItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == mTSBtNewSnippet || e.ClickedItem == mNewSnippetToolStripMenuItem) // add new snippet specify name
            {
                ChooseAutomationSequence(AutomationSequenceType.eSnippetModule, true);
            }
            else if (e.ClickedItem == mTSBtAddSnippet || e.ClickedItem == mAddSnippetToolStripMenuItem) // add existing snippet in dialog
            {
                ChooseAutomationSequence(AutomationSequenceType.eSnippetModule, false);
            }
            else if (e.ClickedItem == mTSBtRemoveSnippet || e.ClickedItem == mRemoveSnippetToolStripMenuItem) // remove sequence
            {
                RemoveSelectedSnippetFile();
            }
            else if (e.ClickedItem == mTSBtCompileSnippet || e.ClickedItem == mCompileSnippetToolStripMenuItem)
            {
                // Compile, like edit, acts on the grid's current selected snippet and ignores a
                // null selection.
                CompileAutomationSequence(mSnippetsGrid.SelectedSnippet);
            }
            else if (e.ClickedItem == mTSBtEditSnippet || e.ClickedItem == mEditSnippetToolStripMenuItem) // edit
            {
                EditAutomationSequence(mSnippetsGrid.SelectedSnippet);
            }
        }
        private void mTSBtDebugModeSnippets_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle is the only writer of LoadSnippetsInAppDomains in this view;
            // EnableControls reads it back.
            mAutomationService.LoadSnippetsInAppDomains = mTSBtDebugModeSnippets.Checked;
        }
        #endregion

        #region visual sequences
        /// <summary>
        /// Only the visual sequence remove and edit buttons depend on the selection.
        /// </summary>
        private void mVisualSequencesGrid_SelectedAutomationSequenceChanged(object sender, EventArgs e)
        {
            EnableVisualSequenceButtons();
        }

        private void mVisualSequencesGrid_SelectedAutomationSequenceReconfigured(object sender, EventArgs e)
        {
            // A reconfigured sequence counts as a configuration change so it is saved with the
            // configuration.
            mComponentWrapper.CANoeApplication.Configuration.SetModified();
        }

        /// <summary>
        /// Removal started by the grid passes through the same permission check as the toolbar and
        /// menu.
        /// </summary>
        private void mVisualSequencesGrid_RemoveSelectedAutomationSequence(object sender, EventArgs e)
        {
            RemoveSelectedVisualSequence();
        }

        private void VisualSequences_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only ItemChanged refreshes the buttons; additions and deletions rely on the
            // selection-changed event.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                EnableVisualSequenceButtons();
            }
        }

        private void mBtEditSequence_Click(object sender, EventArgs e)
        {
            IAutomationSequence currentSequence = mVisualSequencesGrid.SelectedAutomationSequence;
            if (null != currentSequence)
            {
                currentSequence.Edit();
            }
        }

        /// <summary>
        /// After removal the buttons are recomputed because the grid's selection may now point at a
        /// different sequence or at none.
        /// </summary>
        private void RemoveSelectedVisualSequence()
        {
            if (IsDeleteAllowed(mVisualSequencesGrid.SelectedAutomationSequence))
            {
                RemoveAutomationSequence(mVisualSequencesGrid.SelectedAutomationSequence);
                EnableVisualSequenceButtons();
            }
        }

        /// <summary>
        /// Rename uses delete permission and starts name editing inside the grid.
        /// </summary>
        private void RenameSelectedVisualSequence()
        {
            if (IsDeleteAllowed(mVisualSequencesGrid.SelectedAutomationSequence))
            {
                mVisualSequencesGrid.EditName();
            }
        }

        /// <summary>
        /// Only remove and edit are handled here; New and Import keep their feature-matrix state.
        /// </summary>
        private void EnableVisualSequenceButtons()
        {
            if (!mSuppressGUIUpdates)
            {
                mTSBtRemoveVisualSequence.Enabled = IsDeleteAllowed(mVisualSequencesGrid.SelectedAutomationSequence);
                mTSBtEditVisualSequence.Enabled = IsEditAllowed(mVisualSequencesGrid.SelectedAutomationSequence);
            }
        }

        #endregion

        #region macros

        /// <summary>
        /// Loads the newly selected macro into the detail editors without saving.
        /// </summary>
        private void mMacrosGrid_SelectedAutomationSequenceChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(false);
        }

        /// <summary>
        /// Values are reloaded into the editors first, then the configuration is marked modified.
        /// </summary>
        private void mMacrosGrid_SelectedAutomationSequenceReconfigured(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(false);
            mComponentWrapper.CANoeApplication.Configuration.SetModified();
        }

        private void mMacrosGrid_RemoveSelectedAutomationSequence(object sender, EventArgs e)
        {
            RemoveSelectedMacro();
        }

        /// <summary>
        /// An ItemChanged event only re-evaluates enabled states, for example when a macro stops
        /// running, without reloading editor values.
        /// </summary>
        private void Macros_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                EnableMacroEditors();
            }
        }
        #endregion

        #region macro details
        /// <summary>
        /// Each detail editor change saves all editors into the selected macro. Loads also raise
        /// these events, which the mReadDataInProgress check in UpdateMacroDetailEditors ignores.
        /// </summary>
        private void mComboBoxRecordMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        private void mCBWarnOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        private void mCBAnimated_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        private void mNumAnimationTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        private void mNumReplayRepetition_ValueChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        private void mCBReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMacroDetailEditors(true);
        }

        /// <summary>
        /// After removal the editors load whatever the grid now selects; with nothing selected,
        /// EnableMacroEditors shows the no-macro caption.
        /// </summary>
        private void RemoveSelectedMacro()
        {
            if (IsDeleteAllowed(mMacrosGrid.SelectedAutomationSequence))
            {
                RemoveAutomationSequence(mMacrosGrid.SelectedAutomationSequence);
                UpdateMacroDetailEditors(false);
            }
        }

        /// <summary>
        /// Renaming is gated by delete permission and happens inline in the macros grid.
        /// </summary>
        private void RenameSelectedMacro()
        {
            if (IsDeleteAllowed(mMacrosGrid.SelectedAutomationSequence))
            {
                mMacrosGrid.EditName();
            }
        }

        /// <summary>
        /// With save true, every editor value is written to the selected macro, then the
        /// configuration is marked modified and the grid row refreshed. With save false, the
        /// macro's values are copied into the editors. Both paths, and a null selection, end in
        /// EnableMacroEditors.
        /// </summary>
        private void UpdateMacroDetailEditors(bool save)
        {
            IAutomationSequence automationSequence = mMacrosGrid.SelectedAutomationSequence;
            if (null != automationSequence)
            {
                if (save)
                {
                    // During a load, each assignment below fires a change handler that calls back
                    // with save true. Without this return, the first loaded value would trigger a
                    // save of the other editors while they still hold the previous macro's values.
                    if (mReadDataInProgress)
                    {
                        return;
                    }

                    // The combo box items must stay in the same order as the MacroRecordMode
                    // values, because the selected index is cast straight to the enum. The load
                    // branch below casts the same way.
                    automationSequence.MacroRecordMode = (MacroRecordMode)mComboBoxRecordMode.SelectedIndex;
                    automationSequence.WarnOnOverwrite = mCBWarnOverwrite.Checked;
                    automationSequence.AnimateUserDefined = mCBAnimated.Checked;
                    // The designer range 1 to 10000000 fits in an int.
                    automationSequence.UserDefinedAnimationPeriod = (int)mNumAnimationTime.Value;
                    // The repetition count is written only while its label is enabled.
                    // EnableMacroEditors enables it only when the sequence is editable and
                    // ReplayRepetition is the user-defined repetition. In any other mode the
                    // spinner keeps a leftover value that must not overwrite the stored count.
                    if (mLbUserDefinedRepetition.Enabled)
                    {
                        // The spinner value is rounded half up before the cast, because the cast
                        // to uint only truncates. Adding 0.5 turns 2.4 into 2.9, stored as 2, and
                        // 2.6 into 3.1, stored as 3. Whole values pass through unchanged, so 7
                        // becomes 7.5 and is stored as 7.
                        automationSequence.UserDefinedRepetition = (uint)(mNumReplayRepetition.Value + 0.5m);
                    }
                    // ReadOnly is saved with the other fields; EnableMacroEditors then disables
                    // the overwrite warning box while it is checked.
                    automationSequence.ReadOnly = mCBReadOnly.Checked;

                    // The configuration is marked modified on every save, even when the written
                    // values are unchanged.
                    mComponentWrapper.CANoeApplication.Configuration.SetModified();
                    // Refreshes the grid row so that a changed repetition or mode is shown at
                    // once.
                    mMacrosGrid.UpdateCurrentRow();
                }
                else
                {
                    // Set before the first assignment so every change event raised by this load is
                    // ignored.
                    mReadDataInProgress = true;
                    // The caption is shortened to fit the box width, with the full name as a
                    // tooltip.
                    mGBMacroDetails.Text = FitMacroName(automationSequence.Name);
                    mCBReadOnly.Checked = automationSequence.ReadOnly;
                    mCBWarnOverwrite.Checked = automationSequence.WarnOnOverwrite;
                    mCBAnimated.Checked = automationSequence.AnimateUserDefined;
                    // NumericUpDown.Value throws if the value lies outside Minimum and Maximum, so
                    // the stored period must be within 1 to 10000000 and the repetition below
                    // within 2 to 1000000.
                    mNumAnimationTime.Value = automationSequence.UserDefinedAnimationPeriod;
                    mNumReplayRepetition.Value = automationSequence.UserDefinedRepetition;
                    // The combo box holds three items, so the stored mode must cast to an index
                    // from 0 to 2.
                    mComboBoxRecordMode.SelectedIndex = (int)automationSequence.MacroRecordMode;
                    mReadDataInProgress = false;
                }
            }
            // Runs after both load and save so enabled states follow the values just loaded or
            // changed, such as the animation time following the Animated box.
            EnableMacroEditors();
        }

        /// <summary>
        /// Enable/Disable editors for macro details
        /// </summary>
        private void EnableMacroEditors()
        {
            // Nothing changes during suppression. Otherwise a selected macro is editable only in
            // state eStopped, and several editors also depend on other editors' checked state.
            if (!mSuppressGUIUpdates)
            {
                IAutomationSequence automationSequence = mMacrosGrid.SelectedAutomationSequence;
                if (null != automationSequence)
                {
                    // SequenceState is an int, so the enum value is cast for the comparison.
                    bool editable = (automationSequence.SequenceState == (int)AutomationSequenceState.eStopped);
                    mCBReadOnly.Enabled = editable;
                    // The overwrite warning can be changed only while the macro is editable and
                    // not marked read-only; the animation time only while Animated is checked.
                    mCBWarnOverwrite.Enabled = editable && !mCBReadOnly.Checked;
                    mCBAnimated.Enabled = editable;
                    mNumAnimationTime.Enabled = editable && mCBAnimated.Checked;
                    // The label and the spinner share one enabled state. UpdateMacroDetailEditors
                    // reads the label to decide whether the repetition count is saved.
                    mLbUserDefinedRepetition.Enabled = (mNumReplayRepetition.Enabled = editable &&
                        AutomationSequencesGrid.cUserDefinedRepetitionIndex == automationSequence.ReplayRepetition);
                    mComboBoxRecordMode.Enabled = editable;
                    // The group box is re-enabled here because the no-selection branch disables it
                    // as a whole.
                    mGBMacroDetails.Enabled = true;
                }
                else
                {
                    // With no macro selected the caption shows the resource text and the whole
                    // group is disabled.
                    mGBMacroDetails.Text = Properties.Resources.NoMacro;
                    mGBMacroDetails.Enabled = false;
                }

                // The toolbar buttons lie outside the group box, so they are set on both branches;
                // a null selection makes both checks return false.
                mTSBtRemoveMacro.Enabled = IsDeleteAllowed(automationSequence);
                mTSBtEditMacro.Enabled = IsEditAllowed(automationSequence);
            }
        }

        /// <summary>
        /// Fit macro name to group box caption
        /// </summary>
        /// <param name="macroName"></param>
        /// <returns></returns>
        private string FitMacroName(string macroName)
        {
            // Measures against the group box's full width using its font. The first measurement is
            // of the bare name, so a name that fits is shown whole, without an ellipsis.
            string fittedMacroName = macroName;
            using (Graphics g = mGBMacroDetails.CreateGraphics())
            {
                SizeF sizeNew = g.MeasureString(fittedMacroName, mGBMacroDetails.Font);

                if (sizeNew.Width > mGBMacroDetails.Size.Width)
                {
                    // Characters are dropped from the end one at a time, and each new length is
                    // measured with the ellipsis attached. The loop stops at the first prefix
                    // whose text plus "..." fits the box width, or at the empty prefix. The full
                    // name is then shown as a tooltip; a name that fits clears the tooltip.
                    while (sizeNew.Width > mGBMacroDetails.Size.Width && fittedMacroName.Length > 0)
                    {
                        fittedMacroName = fittedMacroName.Substring(0, fittedMacroName.Length - 1);
                        sizeNew = g.MeasureString(fittedMacroName + "...", mGBMacroDetails.Font);
                    }
                    // The loop always runs at least once, so its last measurement already included
                    // "..."; appending it here gives exactly the measured text. If even "..."
                    // alone is too wide, the result is just "...".
                    fittedMacroName += "...";
                    mToolTipController.SetToolTip(mGBMacroDetails, macroName);
                }
                else
                {
                    mToolTipController.SetToolTip(mGBMacroDetails, "");
                }
            }
            return fittedMacroName;
        }
        #endregion

        #region snippets
        /// <summary>
        /// Only the snippet buttons depend on the selected snippet function.
        /// </summary>
        private void mSnippetsGrid_SelectedSnippetFunctionChanged(object sender, EventArgs e)
        {
            EnableSnippetButtons();
        }

        /// <summary>
        /// Grid-requested removal goes through the same permission check and confirmation as the
        /// toolbar.
        /// </summary>
        private void mSnippetsGrid_RemoveSelectedSnippet(object sender, EventArgs e)
        {
            RemoveSelectedSnippetFile();
        }

        /// <summary>
        /// Additions and changes always refresh. Deletions refresh only when the list becomes
        /// empty: removing the last of three items refreshes, while removing one of three does not.
        /// Other change types are ignored.
        /// </summary>
        private void SnippetFunctions_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged ||
                e.ListChangedType == ListChangedType.ItemAdded)
            {
                EnableSnippetButtons();
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                if (mAutomationService.SnippetFunctions.Count == 0)
                {
                    EnableSnippetButtons();
                }
            }
        }
        /// <summary>
        /// Add and New follow IsAddSnippetAllowed here as well, so their state comes from the
        /// service whenever this runs.
        /// </summary>
        private void EnableSnippetButtons()
        {
            if (!mSuppressGUIUpdates)
            {
                mTSBtRemoveSnippet.Enabled = IsDeleteAllowed(mSnippetsGrid.SelectedSnippet);
                mTSBtCompileSnippet.Enabled = IsCompileAllowed(mSnippetsGrid.SelectedSnippet);
                mTSBtEditSnippet.Enabled = IsEditAllowed(mSnippetsGrid.SelectedSnippet);
                mTSBtAddSnippet.Enabled = mAutomationService.IsAddSnippetAllowed;
                mTSBtNewSnippet.Enabled = mAutomationService.IsAddSnippetAllowed;
            }
        }

        /// <summary>
        /// When the selection is not a snippet file row, the user must confirm with OK in a dialog
        /// naming the file, and Cancel leaves everything unchanged. The row is then collapsed, and
        /// SelectedSnippet is read again for the removal.
        /// </summary>
        private void RemoveSelectedSnippetFile()
        {
            if (IsDeleteAllowed(mSnippetsGrid.SelectedSnippet))
            {
                if (!mSnippetsGrid.IsSnippetFileSelected)
                {
                    string message = String.Format(Properties.Resources.RemoveSnippetWarning, mSnippetsGrid.SelectedSnippet.FileName);
                    if (DialogResult.OK != MessageBox.Show(message, Properties.Resources.RemoveSnippetCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        return;
                    }
                }
                mSnippetsGrid.CollapseSelectedRow();
                RemoveAutomationSequence(mSnippetsGrid.SelectedSnippet);
            }
        }
        #endregion
        #endregion
    }
}
