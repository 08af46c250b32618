/*
 * Hosts the automation sequences view for the application and serializes the small state it keeps
 * between sessions. Construction, whether fresh or from serialized data, stores the application
 * object and derives the per-feature options from it. The view is created on first access to
 * Control and receives this object as its source of options, application and selected tab. The
 * host's measurement start and stop calls are forwarded as events, and GetObjectData writes the
 * same two entries the serialization constructor reads back.
 */
using System;
using System.Windows.Forms;

using Vector.CANalyzer;
using Vector.CANalyzer.Serialization;

using System.Runtime.Serialization;

namespace Vector.CANalyzer.AutomationSequences
{
    [Serializable, RequiredApplicationVersion(81), Versionable(1,0,0)]
    public class ComponentWrapper : IControlProvider, IMeasurementClient, IComponentWrapperInternal, System.Runtime.Serialization.ISerializable
    {
        private IApplication mApplication;
        
        private AutomationSequencesMainView mAutomationSequencesView;
        private FeatureOptions mVisualSequenceOptions;
        private FeatureOptions mSnippetOptions;
        private FeatureOptions mMacroOptions;
        /// <summary>
        /// Index of the tab page last selected in the view. It is the only view state that is
        /// persisted.
        /// </summary>
        private int mSelectedTabPage;

        public ComponentWrapper(IApplication app)
        {
            
            mApplication = app;
            RetrieveFeatureOptions();
        }

        /// <summary>
        /// Used by the formatter when restoring a saved configuration. A missing or unreadable tab
        /// index falls back to the field's current value, zero.
        /// </summary>
        public ComponentWrapper(SerializationInfo info, StreamingContext context)
        {
            mApplication = (IApplication)info.GetValue("Application", typeof(IApplication));
            mSelectedTabPage = TryGetInt16(info, "SelectedTabPage", mSelectedTabPage);
            RetrieveFeatureOptions();
            
        }

        #region IControlProvider Member

        /// <summary>
        /// The view exists only if Control was read, so nothing is disposed otherwise.
        /// </summary>
        public void Dispose()
        {
            if (mAutomationSequencesView != null)
            {
                mAutomationSequencesView.Dispose();
            }
        }

        /// <summary>
        /// Read-only options apply when the application object implements the second application
        /// interface and reports the edition flag. Otherwise that interface gives configurable
        /// options for all three features. A plain application gets configurable options for visual
        /// sequences and macros only on the two checked editions, and the other fields keep the
        /// enum's default value.
        /// </summary>
        private void RetrieveFeatureOptions()
        {
            
            Vector.CANoe.IApplication CANoe = 
                mApplication as Vector.CANoe.IApplication;

            if (CANoe != null)
            {
                if (CANoe.IsCANoePex)
                {
                    mVisualSequenceOptions = FeatureOptions.eReadOnly;
                    mMacroOptions = FeatureOptions.eReadOnly;
                    mSnippetOptions = FeatureOptions.eReadOnly;
                }
                else
                {
                    mVisualSequenceOptions = FeatureOptions.eConfigurable;
                    mMacroOptions = FeatureOptions.eConfigurable;
                    mSnippetOptions = FeatureOptions.eConfigurable;
                }
            }
            else
            {
                if (mApplication.IsCANalyzerExpert || mApplication.IsCANalyzerPro)
                {
                    mVisualSequenceOptions = FeatureOptions.eConfigurable;
                    mMacroOptions = FeatureOptions.eConfigurable;
                }
            }

        }

        /// <summary>
        /// Creates the view lazily, once, and returns the same instance afterwards. The view reads
        /// its options and tab index back through this object.
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get
            {
                if (mAutomationSequencesView == null)
                {
                    mAutomationSequencesView = new AutomationSequencesMainView(this);
                }
                return mAutomationSequencesView;
            }
        }

        public bool HelpRequested()
        {
            return false;
        }

        #endregion

        #region IMeasurementClient Member

        public void InitMeasurement()
        {
        }

        /// <summary>
        /// Forwards the host's start notification to subscribers such as the view. InitMeasurement
        /// and EndMeasurement have no subscribers' counterpart and do nothing.
        /// </summary>
        public void StartMeasurement()
        {
            if (MeasurementStarted != null)
            {
                MeasurementStarted(this, new EventArgs());
            }
        }

        public void StopMeasurement()
        {
            if (MeasurementStoppped != null)
            {
                MeasurementStoppped(this, new EventArgs());
            }
        }

        public void EndMeasurement()
        {
        }

        public event EventHandler MeasurementStarted;

        public event EventHandler MeasurementStoppped;

        #endregion
        
        #region IComponentWrapperInternal Member

        
        public IApplication CANoeApplication
        {
            get
            {
                return mApplication;
            }
        }

        public FeatureOptions VisualSequenceOptions
        {
            get 
            { 
                return mVisualSequenceOptions; 
            }
        }

        public FeatureOptions MacroOptions
        {
            get
            {
                return mMacroOptions; 
            }
        }

        public FeatureOptions SnippetOptions
        {
            get 
            {  
                return mSnippetOptions;
            }
        }

        public int SelectedTabPage
        {
            get
            {
                return mSelectedTabPage;
            }
            set
            {
                mSelectedTabPage = value;
            }
        }

        
        #endregion

        #region ISerializable Member

        /// <summary>
        /// Writes the entries the serialization constructor reads. The key names must stay
        /// identical on both sides or restored values fall back to defaults.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Application", mApplication);
            info.AddValue("SelectedTabPage", mSelectedTabPage);
        }

        #endregion

        /// <summary>
        /// Returns defaultValue instead of failing when the entry is missing or cannot be converted
        /// to a 16-bit value. For example, a stored 40000 exceeds Int16's range, GetInt16 throws
        /// OverflowException and the default is returned.
        /// </summary>
        private static int TryGetInt16(System.Runtime.Serialization.SerializationInfo info, string name, int defaultValue)
        {
            int result = defaultValue;

            try
            {
                result = info.GetInt16(name);
            }
            // catch SerializationException, InvalidCastException or OverflowException
            catch (System.Runtime.Serialization.SerializationException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }

            return result;
        }
    }
}
