namespace Vector.CANalyzer.AutomationSequences
{
  /// <summary>
  ///   Different record modes for a macro.
  /// </summary>
  public enum MacroRecordMode
  {
    /// <summary>
    ///   Recording of panel actions.
    /// </summary>
    ePanel,

    /// <summary>
    ///   Recording of diagnostic actions.
    /// </summary>
    eDiagnostic,

    /// <summary>
    ///   Recording of both, panel and diagnostic actions.
    /// </summary>
    ePanelAndDiagnostic
  }
}
