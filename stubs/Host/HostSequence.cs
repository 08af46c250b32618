// Stand-in for the host program's automation sequence (macro, visual sequence, snippet module or
// snippet function): its settings, its state and the commands the component gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Vector.CANalyzer.AutomationSequences;

namespace Host
{
    /// <summary>One entry of the sequence service's lists.</summary>
    public class HostSequence : IAutomationSequence
    {
        private readonly HostSequenceService mService;
        private readonly AutomationSequenceType mType;
        private readonly string mFileName;
        private readonly string mModuleName;
        private readonly MethodInfo mMethod;
        private AutomationSequenceState mState = AutomationSequenceState.eStopped;
        private string mName;
        private bool mActive = true;
        private bool mReadOnly;
        private bool mWarnOnOverwrite = true;
        private bool mAutoStart;
        private int mReplayRepetition;
        private uint mUserDefinedRepetition = 2;
        private bool mAnimateUserDefined;
        private int mUserDefinedAnimationPeriod = 1000;
        private MacroRecordMode mMacroRecordMode = MacroRecordMode.ePanel;

        /// <summary>
        /// Creates a sequence. moduleName is the snippet module name of snippet entries (null for
        /// others); method is the static method a snippet function runs (null for others).
        /// </summary>
        internal HostSequence(HostSequenceService service, AutomationSequenceType type, string name, string fileName, string moduleName, MethodInfo method)
        {
            mService = service;
            mType = type;
            mName = name;
            mFileName = fileName ?? string.Empty;
            mModuleName = moduleName;
            mMethod = method;
        }

        public AutomationSequenceType SequenceType
        {
            get { return mType; }
        }

        public int SequenceState
        {
            get
            {
                if (mState == AutomationSequenceState.eStopped && HasFile && !File.Exists(mFileName))
                {
                    return (int)AutomationSequenceState.eFileMissing;
                }
                return (int)mState;
            }
        }

        public bool IsStartAllowed
        {
            get
            {
                if (!mService.Application.IsMeasurementRunning || mType == AutomationSequenceType.eSnippetModule)
                {
                    return false;
                }
                return SequenceState == (int)AutomationSequenceState.eStopped
                    || (mType == AutomationSequenceType.eVisualSequence && mState == AutomationSequenceState.ePaused);
            }
        }

        public bool IsStopAllowed
        {
            get
            {
                return mState == AutomationSequenceState.eRunning
                    || mState == AutomationSequenceState.ePaused
                    || mState == AutomationSequenceState.eRecording;
            }
        }

        public bool IsRecordAllowed
        {
            get
            {
                return mService.Application.IsMeasurementRunning
                    && mType == AutomationSequenceType.eMacro
                    && !mReadOnly
                    && IsIdle;
            }
        }

        public bool IsPauseAllowed
        {
            get { return mType == AutomationSequenceType.eVisualSequence && mState == AutomationSequenceState.eRunning; }
        }

        public bool IsDeleteAllowed
        {
            get { return IsIdle; }
        }

        public bool IsEditAllowed
        {
            get { return IsIdle; }
        }

        public bool IsCompileAllowed
        {
            get { return IsSnippet && IsIdle; }
        }

        public string FileName
        {
            get { return mFileName; }
        }

        public string SnippetModuleName
        {
            get { return mModuleName; }
        }

        public string Name
        {
            get { return mName; }
            set { Set(ref mName, value); }
        }

        public bool Active
        {
            get { return mActive; }
            set { Set(ref mActive, value); }
        }

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { Set(ref mReadOnly, value); }
        }

        public bool WarnOnOverwrite
        {
            get { return mWarnOnOverwrite; }
            set { Set(ref mWarnOnOverwrite, value); }
        }

        public bool AutoStart
        {
            get { return mAutoStart; }
            set { Set(ref mAutoStart, value); }
        }

        public int ReplayRepetition
        {
            get { return mReplayRepetition; }
            set { Set(ref mReplayRepetition, value); }
        }

        public uint UserDefinedRepetition
        {
            get { return mUserDefinedRepetition; }
            set { Set(ref mUserDefinedRepetition, value); }
        }

        public bool AnimateUserDefined
        {
            get { return mAnimateUserDefined; }
            set { Set(ref mAnimateUserDefined, value); }
        }

        public int UserDefinedAnimationPeriod
        {
            get { return mUserDefinedAnimationPeriod; }
            set { Set(ref mUserDefinedAnimationPeriod, value); }
        }

        public MacroRecordMode MacroRecordMode
        {
            get { return mMacroRecordMode; }
            set { Set(ref mMacroRecordMode, value); }
        }

        /// <summary>Starts a macro or visual sequence (resumes a paused one); runs a snippet function once.</summary>
        public void Start()
        {
            if (!IsStartAllowed)
            {
                Log("Start", "refused");
                return;
            }
            SetState(AutomationSequenceState.eRunning);
            if (mType != AutomationSequenceType.eSnippet)
            {
                Log("Start", "running");
                return;
            }

            try
            {
                object result = mMethod.Invoke(null, null);
                Log("Start", mMethod.ReturnType == typeof(void) ? "done" : "returned " + result);
            }
            catch (TargetInvocationException ex)
            {
                Log("Start", "failed: " + ex.InnerException.Message);
            }
            finally
            {
                SetState(AutomationSequenceState.eStopped);
            }
        }

        /// <summary>Stops a running, paused or recording sequence; a recording writes a missing macro file.</summary>
        public void Stop()
        {
            if (!IsStopAllowed)
            {
                Log("Stop", "refused");
                return;
            }
            string outcome = "stopped";
            if (mState == AutomationSequenceState.eRecording && !File.Exists(mFileName))
            {
                outcome = WriteMacroFile() ? "stopped, wrote " + mFileName : "stopped, could not write " + mFileName;
            }
            SetState(AutomationSequenceState.eStopped);
            Log("Stop", outcome);
        }

        public void Pause()
        {
            if (!IsPauseAllowed)
            {
                Log("Pause", "refused");
                return;
            }
            SetState(AutomationSequenceState.ePaused);
            Log("Pause", "paused");
        }

        public void Record()
        {
            if (!IsRecordAllowed)
            {
                Log("Record", "refused");
                return;
            }
            SetState(AutomationSequenceState.eRecording);
            Log("Record", "recording");
        }

        /// <summary>The host's compiler: reloads the functions of the snippet module.</summary>
        public void Compile()
        {
            if (!IsCompileAllowed)
            {
                Log("Compile", "refused");
                return;
            }
            int count = mService.ReloadSnippetModule(mFileName);
            Log("Compile", count < 0 ? "missing or not a .NET assembly" : count + " functions");
        }

        /// <summary>The host's editor: only logged.</summary>
        public void Edit()
        {
            Log("Edit", IsEditAllowed ? "opened in the editor" : "refused");
        }

        /// <summary>Stopped, or stopped with its file missing.</summary>
        private bool IsIdle
        {
            get { return mState == AutomationSequenceState.eStopped; }
        }

        private bool IsSnippet
        {
            get { return mType == AutomationSequenceType.eSnippet || mType == AutomationSequenceType.eSnippetModule; }
        }

        /// <summary>Macros and snippet entries stand for a file that must exist.</summary>
        private bool HasFile
        {
            get { return mType == AutomationSequenceType.eMacro || IsSnippet; }
        }

        private void SetState(AutomationSequenceState state)
        {
            mState = state;
            mService.OnSequenceChanged(this);
        }

        private void Set<T>(ref T field, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                mService.OnSequenceChanged(this);
            }
        }

        /// <summary>Writes an empty ASC log as the recorded macro.</summary>
        private bool WriteMacroFile()
        {
            try
            {
                string date = DateTime.Now.ToString("ddd MMM dd hh:mm:ss tt yyyy", System.Globalization.CultureInfo.InvariantCulture);
                File.WriteAllLines(mFileName, new string[]
                {
                    "date " + date,
                    "base hex  timestamps absolute",
                    "no internal events logged",
                    "Begin Triggerblock " + date,
                    "End TriggerBlock"
                });
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                return false;
            }
        }

        private void Log(string command, string outcome)
        {
            Console.WriteLine(command + " " + HostSequenceService.TypeText(mType) + " \"" + mName + "\": " + outcome);
        }
    }
}
