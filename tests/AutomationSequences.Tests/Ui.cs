using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Host;
using Vector.CANalyzer.AutomationSequences;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutomationSequences.Tests
{
    /// <summary>
    /// Opens the host stand-in's window for an edition, as a user starts it, and reaches into the
    /// component's controls the way a user's clicks and keys do.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public readonly string Folder;
        public readonly HostForm Form;

        public Ui(string edition)
        {
            Folder = Path.Combine(Path.GetTempPath(), "asq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Form = new HostForm(HostApplication.Create(edition, Folder));
            Form.Show();
            Pump();
        }

        public HostApplication App { get { return Form.App; } }
        public HostSequenceService Service { get { return Form.App.SequenceService; } }
        public Control View { get { return Form.Wrapper.Control; } }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return Field<T>(View, name);
        }

        /// <summary>Clicks a toolbar button or menu item as the user does.</summary>
        public static void Click(ToolStripItem item)
        {
            item.PerformClick();
            Pump();
        }

        /// <summary>Runs answer on the first open form of type T once it shows (a modal dialog).</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Pump();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
