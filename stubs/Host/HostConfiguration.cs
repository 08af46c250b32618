// Stand-in for the host program's open configuration: the modified flag and the closing and
// opening notifications the component listens to.
using System;
using Vector.CANalyzer;

namespace Host
{
    /// <summary>The configuration of the host stand-in.</summary>
    public class HostConfiguration : IConfiguration
    {
        public event EventHandler ConfigurationClosing;

        public event EventHandler ConfigurationOpened;

        /// <summary>Raised when IsModified changes.</summary>
        public event EventHandler ModifiedChanged;

        /// <summary>True after SetModified until the configuration is saved or loaded.</summary>
        public bool IsModified { get; private set; }

        public void SetModified()
        {
            Console.WriteLine("SetModified");
            SetIsModified(true);
        }

        /// <summary>Called by the host after saving or loading the configuration.</summary>
        public void ClearModified()
        {
            SetIsModified(false);
        }

        /// <summary>Tells the listeners that the configuration is about to close.</summary>
        public void RaiseConfigurationClosing()
        {
            if (ConfigurationClosing != null)
            {
                ConfigurationClosing(this, EventArgs.Empty);
            }
        }

        /// <summary>Tells the listeners that a configuration has been opened.</summary>
        public void RaiseConfigurationOpened()
        {
            if (ConfigurationOpened != null)
            {
                ConfigurationOpened(this, EventArgs.Empty);
            }
        }

        private void SetIsModified(bool modified)
        {
            if (IsModified != modified)
            {
                IsModified = modified;
                if (ModifiedChanged != null)
                {
                    ModifiedChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
