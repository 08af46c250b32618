using System;
using System.ComponentModel;
using Vector.CANalyzer.Serialization;

namespace Vector.CANalyzer.AutomationSequences
{
  /// <summary>
  ///   Public interface definition for the automation sequences manager.
  /// </summary>
  public interface IAutomationSequenceService
  {
    /// <summary>
    ///   Collection of macros that can be executed in this configuration.
    /// </summary>
    BindingList<IAutomationSequence> Macros
    {
      // A BindingList raises ListChanged when items are added or removed, so a grid bound to this
      // list sees changes made through it. Replacing the list instance would not be seen by an
      // existing binding.
      get;
    }

    /// <summary>
    ///   Collection for visual sequences that can be executed in this configuration.
    /// </summary>
    BindingList<IAutomationSequence> VisualSequences
    {
      // Held as IAutomationSequence items like Macros. Entries keep their own SequenceType, so
      // code reading this list can still check the type of each item.
      get;
    }

    /// <summary>
    ///   Collection for snippets that can be executed in this configuration.
    /// </summary>
    BindingList<IAutomationSequence> SnippetFunctions
    {
      // Entries may be of type eSnippet or eSnippetModule, and both fit the same element type.
      get;
    }

    /// <summary>
    ///   True, if snippets should be loaded into different app domains.
    /// </summary>
    bool LoadSnippetsInAppDomains
    {
      // Only the value is stored here. The interface does not define whether a change affects
      // snippets that are already loaded.
      get;
      set;
    }

    /// <summary>
    ///   Defines whether the user can add new snippets to the function libraries.
    /// </summary>
    bool IsAddSnippetAllowed
    {
      // This property is read-only. Whether adding is allowed comes from the implementation, not
      // from a caller's setting.
      get;
    }

    /// <summary>
    ///   Event is raised whenever the automation sequences are about to change.
    /// </summary>
    event EventHandler SnippetsChanging;

    /// <summary>
    ///   Event is raised whenever the automation sequences changed.
    /// </summary>
    event EventHandler SnippetsChanged;

    /// <summary>
    ///   Returns true, if a function exists with this name.
    /// </summary>
    bool IsNameInList(AutomationSequenceType sequenceType, string sequenceName);

    /// <summary>
    ///   Returns true, if a sequence with the given file exists.
    /// </summary>
    bool IsFileNameInList(string fileName);

    /// <summary>
    ///   Adds an automation sequence and returns it.
    /// </summary>
    IAutomationSequence AddAutomationSequence(AutomationSequenceType sequenceType, string sequenceName, string fileName);

    /// <summary>
    ///   Removes an existing sequence from a list.
    /// </summary>
    void RemoveAutomationSequence(IAutomationSequence sequence);

    /// <summary>
    ///   Returns the default folder for the specified extension.
    /// </summary>
    string GetDefaultPathByFileExtension(string extension);
  }

  /// <summary>
  ///   Defines the "typed" type of a sequence.
  /// </summary>
  public enum AutomationSequenceType
  {
    /// <summary>
    ///   Automation sequence is a macro.
    /// </summary>
    eMacro,

    /// <summary>
    ///   Automation sequence is a visual sequence.
    /// </summary>
    eVisualSequence,

    /// <summary>
    ///   Automation sequence is a snippet.
    /// </summary>
    eSnippet,

    /// <summary>
    ///   Automation sequence is a snippet module.
    /// </summary>
    eSnippetModule
  }

  /// <summary>
  ///   Defines state of a macro.
  /// </summary>
  public enum AutomationSequenceState
  {
    /// <summary>
    ///   Automation sequence state is stopped.
    /// </summary>
    eStopped,

    /// <summary>
    ///   Automation sequence state is running.
    /// </summary>
    eRunning,

    /// <summary>
    ///   Automation sequence state is paused.
    /// </summary>
    ePaused,

    /// <summary>
    ///   Automation sequence state is recording.
    /// </summary>
    eRecording,

    /// <summary>
    ///   Automation sequence file is missing.
    /// </summary>
    eFileMissing
  }

  /// <summary>
  ///   Public interface definition for a single macro.
  /// </summary>
  public interface IAutomationSequence
  {
    /// <summary>
    ///   Gets the automation sequence type.
    /// </summary>
    AutomationSequenceType SequenceType
    {
      // Together with Name, this is the key that IsNameInList checks, because uniqueness is tested
      // per AutomationSequenceType.
      get;
    }

    /// <summary>
    ///   Gets the state of the automation sequence.
    /// </summary>
    int SequenceState
    {
      // Exposed as int rather than as AutomationSequenceState. The enum's members take the values
      // 0 to 4 in declaration order (eStopped = 0, eFileMissing = 4), so any comparison with the
      // enum relies on that order, and reordering or inserting members changes what a given number
      // means.
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be started at the moment.
    /// </summary>
    bool IsStartAllowed
    {
      // This is a state query that can change between reading it and calling Start(). The
      // Is…Allowed properties are read to enable buttons, not to serve as locks.
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be stopped at the moment.
    /// </summary>
    bool IsStopAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be recorded at the moment.
    /// </summary>
    bool IsRecordAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be paused at the moment.
    /// </summary>
    bool IsPauseAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be deleted at the moment.
    /// </summary>
    bool IsDeleteAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be edited at the moment.
    /// </summary>
    bool IsEditAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets whether the automation sequence can be compiled.
    /// </summary>
    bool IsCompileAllowed
    {
      get;
    }

    /// <summary>
    ///   Gets the file name of the automation file.
    /// </summary>
    string FileName
    {
      // This property has no setter, so the file is fixed once the sequence is created.
      // IsFileNameInList compares against this value.
      get;
    }

    /// <summary>
    ///   Gets the name that is used in the project for the module.
    /// </summary>
    string SnippetModuleName
    {
      get;
    }

    /// <summary>
    ///   Gets and sets the name of the automation sequence.
    /// </summary>
    string Name
    {
      // The setter does not check uniqueness itself. Callers can use IsNameInList with this
      // sequence's type before assigning a new name.
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets whether the automation sequence is active.
    /// </summary>
    bool Active
    {
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets whether the automation sequence is read only.
    /// </summary>
    bool ReadOnly
    {
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets whether a warning is given before an existing file is overwritten.
    /// </summary>
    bool WarnOnOverwrite
    {
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets whether the autotmation sequence is automatically started at test start.
    /// </summary>
    bool AutoStart
    {
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets the repetition mode.
    /// </summary>
    int ReplayRepetition
    {
      // Like SequenceState, this is an int rather than an enum, so the setter accepts any value
      // and nothing in the type limits it to a defined set of modes.
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets the user defined repetition.
    /// </summary>
    uint UserDefinedRepetition
    {
      // As a uint this can never be negative. A value of zero is still accepted by the type.
      get;
      set;
    }

    /// <summary>
    ///   Gets and sets whether the user defined button should be animated.
    /// </summary>
    bool AnimateUserDefined
    {
      get;
      set;
    }
    
    /// <summary>
    ///   Gets and sets the user defined animation period.
    /// </summary>
    int UserDefinedAnimationPeriod
    {
      get;
      set;
    }
    /// <summary>
    ///   Gets and sets the record mode for a macro.
    /// </summary>
    MacroRecordMode MacroRecordMode
    {
      // This is only meaningful for sequences of type eMacro. The property is still part of every
      // IAutomationSequence.
      get;
      set;
    }

    /// <summary>
    ///   Starts the automation sequence.
    /// </summary>
    void Start();

    /// <summary>
    ///   Stops the automation sequence.
    /// </summary>
    void Stop();

    /// <summary>
    ///   Pauses the automation sequence.
    /// </summary>
    void Pause();

    /// <summary>
    ///   Records an automation sequence.
    /// </summary>
    void Record();

    /// <summary>
    ///   Compiles an automation sequence.
    /// </summary>
    void Compile();

    /// <summary>
    ///   Edit a automation sequence.
    /// </summary>
    void Edit();
  }

  /// <summary>
  ///   Defines availibility of a specific feature.
  /// </summary>
  public enum FeatureOptions
  {
    /// <summary>
    ///   Feature is not available.
    /// </summary>
    eNotAvailable,

    /// <summary>
    ///   Feature is available in a read only manner. No editing capabilities.
    /// </summary>
    eReadOnly,

    /// <summary>
    ///   Feature is available and editing capabilities are provided.
    /// </summary>
    eConfigurable
  }

  /// <summary>
  ///   Private internal interface that is used to query runtime information from the component's configuration.
  /// </summary>
  internal interface IComponentWrapperInternal
  {
    /// <summary>
    ///   Fired when measurement has been started.
    /// </summary>
    event EventHandler MeasurementStarted;

    /// <summary>
    ///   Fired when measurement has been stopped.
    /// </summary>
    event EventHandler MeasurementStoppped;

    /// <summary>
    ///   Returns the current CANoe application instance.
    /// </summary>
    IApplication CANoeApplication
    {
      get;
    }

    /// <summary>
    ///   Returns visual sequence options.
    /// </summary>
    FeatureOptions VisualSequenceOptions
    {
      // FeatureOptions.eNotAvailable is the enum's zero value. An uninitialized or default
      // FeatureOptions therefore means the feature is unavailable, not read-only or configurable.
      get;
    }

    /// <summary>
    ///   Returns macro options.
    /// </summary>
    FeatureOptions MacroOptions
    {
      get;
    }

    /// <summary>
    ///   Returns snippet options.
    /// </summary>
    FeatureOptions SnippetOptions
    {
      get;
    }

    /// <summary>
    ///   Gets or sets the selected tab page.
    /// </summary>
    int SelectedTabPage
    {
      // This is a plain int index with no range stated by the interface. Callers are expected to
      // keep it within the number of tab pages.
      get;
      set;
    }
  }
}
