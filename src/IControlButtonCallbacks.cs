using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Vector.CANalyzer.Serialization;

namespace Vector.CANalyzer.AutomationSequences
{
  /// <summary>
  ///   Callbacks that are required to update the buttons within the cells of the grid.
  /// </summary>
  internal interface IControlButtonCallbacks
  {
    /// <summary>
    ///   Updates the editor button display style for the specified automation sequence.
    /// </summary>
    /// <param name="automationSequence"></param>
    /// <param name="editorButtons"></param>
    void ApplyControlButtonDisplayStyle ( IAutomationSequence automationSequence, EditorButtonObjectCollection editorButtons );

    /// <summary>
    ///   Updates the editor button enabled state for the specified automation sequence.
    /// </summary>
    /// <param name="automationSequence"></param>
    /// <param name="editorButtons"></param>
    void ApplyControlButtonEnabled ( IAutomationSequence automationSequence, EditorButtonCollection editorButtons );

    /// <summary>
    ///   Returns true, if the specified automation sequence is editable.
    /// </summary>
    /// <param name="automationSequence"></param>
    bool IsEditAllowed(IAutomationSequence automationSequence);

    /// <summary>
    ///   Returns the string to display for the repetition.
    /// </summary>
    /// <param name="automationSequence"></param>
    string GetCustomRepetition(IAutomationSequence automationSequence);

    /// <summary>
    ///   Handles a click on the control buttons column for a specified automation sequence.
    /// </summary>
    /// <param name="automationSequence"></param>
    /// <param name="buttonIndex"></param>
    void ControlButtonClicked(IAutomationSequence automationSequence, int buttonIndex);
  }
}
