// Stand-in for the host program's window: shows the component's control and offers the host's
// measurement start/stop and configuration save/reload, the way the host drives the component.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Vector.CANalyzer.AutomationSequences;

namespace Host
{
    /// <summary>The main window of the host stand-in.</summary>
    public class HostForm : Form
    {
        private readonly HostApplication mApplication;
        private readonly ToolStripStatusLabel mStatusLabel;
        private readonly ToolStripMenuItem mStartMenuItem;
        private readonly ToolStripMenuItem mStopMenuItem;
        private ComponentWrapper mWrapper;
        private Control mComponentControl;

        public HostForm(HostApplication application)
        {
            mApplication = application;
            ConfigurationFile = Path.Combine(application.Folder, "config.bin");

            mStartMenuItem = new ToolStripMenuItem("&Start", null, delegate { StartMeasurement(); });
            mStopMenuItem = new ToolStripMenuItem("S&top", null, delegate { StopMeasurement(); });
            mStopMenuItem.Enabled = false;
            ToolStripMenuItem measurementMenu = new ToolStripMenuItem("&Measurement");
            measurementMenu.DropDownItems.AddRange(new ToolStripItem[] { mStartMenuItem, mStopMenuItem });

            ToolStripMenuItem configurationMenu = new ToolStripMenuItem("&Configuration");
            configurationMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("&Save", null, delegate { SaveConfiguration(); }),
                new ToolStripMenuItem("&Reload", null, delegate { ReloadConfiguration(); })
            });

            MenuStrip menuStrip = new MenuStrip();
            menuStrip.Items.AddRange(new ToolStripItem[] { measurementMenu, configurationMenu });

            mStatusLabel = new ToolStripStatusLabel("Measurement stopped");
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(mStatusLabel);

            Controls.Add(menuStrip);
            Controls.Add(statusStrip);
            MainMenuStrip = menuStrip;
            Width = 900;
            Height = 600;

            mApplication.HostConfiguration.ModifiedChanged += delegate { UpdateTitle(); };
            mApplication.HelpShown += delegate { mStatusLabel.Text = "Help topic " + mApplication.LastHelpTopic; };

            ShowWrapper(new ComponentWrapper(mApplication));
            UpdateTitle();
        }

        /// <summary>The application object the component was created with.</summary>
        public HostApplication App
        {
            get { return mApplication; }
        }

        /// <summary>The component wrapper whose control the window shows.</summary>
        public ComponentWrapper Wrapper
        {
            get { return mWrapper; }
        }

        /// <summary>The file Save writes and Reload reads: config.bin in the folder for new files.</summary>
        public string ConfigurationFile { get; set; }

        /// <summary>The text of the status bar: measurement state, help topic, save and reload results.</summary>
        public string StatusText
        {
            get { return mStatusLabel.Text; }
        }

        /// <summary>Measurement > Start: sets the measurement running and tells the component.</summary>
        public void StartMeasurement()
        {
            if (mApplication.IsMeasurementRunning)
            {
                return;
            }
            Console.WriteLine("Measurement start");
            mApplication.IsMeasurementRunning = true;
            mWrapper.InitMeasurement();
            mWrapper.StartMeasurement();
            mApplication.SequenceService.OnAllSequencesChanged();
            mStartMenuItem.Enabled = false;
            mStopMenuItem.Enabled = true;
            mStatusLabel.Text = "Measurement running";
        }

        /// <summary>Measurement > Stop: stops the running sequences, the measurement, and tells the component.</summary>
        public void StopMeasurement()
        {
            if (!mApplication.IsMeasurementRunning)
            {
                return;
            }
            Console.WriteLine("Measurement stop");
            mApplication.SequenceService.StopAll();
            mApplication.IsMeasurementRunning = false;
            mWrapper.StopMeasurement();
            mWrapper.EndMeasurement();
            mApplication.SequenceService.OnAllSequencesChanged();
            mStartMenuItem.Enabled = true;
            mStopMenuItem.Enabled = false;
            mStatusLabel.Text = "Measurement stopped";
        }

        /// <summary>Configuration > Save: writes the component wrapper to ConfigurationFile.</summary>
        public void SaveConfiguration()
        {
            using (FileStream stream = File.Create(ConfigurationFile))
            {
                new BinaryFormatter().Serialize(stream, mWrapper);
            }
            Console.WriteLine("Configuration saved to " + ConfigurationFile);
            mApplication.HostConfiguration.ClearModified();
            mStatusLabel.Text = "Saved " + ConfigurationFile;
        }

        /// <summary>
        /// Configuration > Reload: closes the configuration, disposes the wrapper, reads it back from
        /// ConfigurationFile, shows its new control and opens the configuration. False if there is
        /// no saved configuration.
        /// </summary>
        public bool ReloadConfiguration()
        {
            if (!File.Exists(ConfigurationFile))
            {
                mStatusLabel.Text = "No saved configuration: " + ConfigurationFile;
                return false;
            }
            mApplication.HostConfiguration.RaiseConfigurationClosing();
            Controls.Remove(mComponentControl);
            mWrapper.Dispose();
            ComponentWrapper wrapper;
            using (FileStream stream = File.OpenRead(ConfigurationFile))
            {
                wrapper = (ComponentWrapper)new BinaryFormatter().Deserialize(stream);
            }
            ShowWrapper(wrapper);
            mApplication.HostConfiguration.RaiseConfigurationOpened();
            mApplication.HostConfiguration.ClearModified();
            Console.WriteLine("Configuration reloaded from " + ConfigurationFile);
            mStatusLabel.Text = "Reloaded " + ConfigurationFile;
            return true;
        }

        /// <summary>
        /// F1: raises HelpRequested on the focused control and then on its parents until one sets
        /// Handled, the way Windows routes its help message; Mono on X11 never raises it itself.
        /// </summary>
        public void RequestHelp()
        {
            Control control = this;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            HelpEventArgs args = new HelpEventArgs(Control.MousePosition);
            MethodInfo onHelpRequested = typeof(Control).GetMethod("OnHelpRequested", BindingFlags.Instance | BindingFlags.NonPublic);
            for (; control != null && !args.Handled; control = control.Parent)
            {
                onHelpRequested.Invoke(control, new object[] { args });
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                RequestHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mWrapper != null)
            {
                mWrapper.Dispose();
                mWrapper = null;
            }
            base.Dispose(disposing);
        }

        private void ShowWrapper(ComponentWrapper wrapper)
        {
            mWrapper = wrapper;
            mComponentControl = wrapper.Control;
            mComponentControl.Dock = DockStyle.Fill;
            Controls.Add(mComponentControl);
            // First in the z-order, so it is docked last and fills what the menu and status bar leave.
            mComponentControl.BringToFront();
        }

        private void UpdateTitle()
        {
            Text = mComponentControl.Text + " - Host (" + mApplication.Edition + ")" + (mApplication.HostConfiguration.IsModified ? " *" : string.Empty);
        }
    }
}
