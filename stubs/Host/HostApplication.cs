// Stand-in for the host program's application object: the edition flags, the measurement state,
// the configuration, help, and the sequence service it hands in through GetService.
using System;
using System.IO;
using System.Runtime.Serialization;
using Vector.CANalyzer;
using Vector.CANalyzer.AutomationSequences;

namespace Host
{
    /// <summary>
    /// The application of the smaller edition: implements only the CANalyzer interface. Serializes
    /// as a reference to the running instance, so a saved component gets the running host back.
    /// </summary>
    [Serializable]
    public class HostApplication : Vector.CANalyzer.IApplication, ISerializable
    {
        private readonly HostSequenceService mSequenceService;
        private readonly HostConfiguration mConfiguration = new HostConfiguration();
        private readonly bool mIsExpert;
        private readonly bool mIsPro;

        /// <summary>Creates the application of an edition: full, readonly, expert, pro or basic.</summary>
        public static HostApplication Create(string edition, string folder)
        {
            switch (edition)
            {
                case "full":
                    return new CANoeHostApplication(edition, folder, false);
                case "readonly":
                    return new CANoeHostApplication(edition, folder, true);
                case "expert":
                    return new HostApplication(edition, folder, true, false);
                case "pro":
                    return new HostApplication(edition, folder, false, true);
                case "basic":
                    return new HostApplication(edition, folder, false, false);
                default:
                    throw new ArgumentException("Unknown edition '" + edition + "' (full, readonly, expert, pro or basic).", "edition");
            }
        }

        /// <summary>The application created last; a deserialized application reference resolves to it.</summary>
        public static HostApplication Current { get; private set; }

        protected HostApplication(string edition, string folder, bool isExpert, bool isPro)
        {
            Edition = edition;
            Folder = Path.GetFullPath(folder);
            mIsExpert = isExpert;
            mIsPro = isPro;
            mSequenceService = new HostSequenceService(this, Folder);
            Current = this;
        }

        /// <summary>The edition word this application was created with.</summary>
        public string Edition { get; private set; }

        /// <summary>The folder for new files.</summary>
        public string Folder { get; private set; }

        public HostSequenceService SequenceService
        {
            get { return mSequenceService; }
        }

        public HostConfiguration HostConfiguration
        {
            get { return mConfiguration; }
        }

        /// <summary>The topic of the last ShowHelp call, 0 before any.</summary>
        public uint LastHelpTopic { get; private set; }

        /// <summary>Raised by ShowHelp after LastHelpTopic is set.</summary>
        public event EventHandler HelpShown;

        public bool IsCANalyzerExpert
        {
            get { return mIsExpert; }
        }

        public bool IsCANalyzerPro
        {
            get { return mIsPro; }
        }

        /// <summary>Set by the host window when its measurement starts and stops.</summary>
        public bool IsMeasurementRunning { get; set; }

        public IConfiguration Configuration
        {
            get { return mConfiguration; }
        }

        public void ShowHelp(uint helpId)
        {
            Console.WriteLine("ShowHelp " + helpId);
            LastHelpTopic = helpId;
            if (HelpShown != null)
            {
                HelpShown(this, EventArgs.Empty);
            }
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IAutomationSequenceService))
            {
                return mSequenceService;
            }
            return null;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(HostApplicationReference));
        }
    }

    /// <summary>The application of the larger edition: also implements the CANoe interface.</summary>
    [Serializable]
    public class CANoeHostApplication : HostApplication, Vector.CANoe.IApplication
    {
        private readonly bool mIsPex;

        internal CANoeHostApplication(string edition, string folder, bool isPex)
            : base(edition, folder, false, false)
        {
            mIsPex = isPex;
        }

        public bool IsCANoePex
        {
            get { return mIsPex; }
        }
    }

    /// <summary>What a serialized application is stored as: it resolves to the running instance.</summary>
    [Serializable]
    internal sealed class HostApplicationReference : IObjectReference
    {
        public object GetRealObject(StreamingContext context)
        {
            return HostApplication.Current;
        }
    }
}
