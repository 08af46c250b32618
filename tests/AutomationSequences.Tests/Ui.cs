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

        /// <summary>
        /// Clicks a toolbar button or context menu item with the mouse, as the user does (the menu
        /// opens first); Mono's PerformClick would not tell the tool strip.
        /// </summary>
        public static void Click(ToolStripItem item)
        {
            ToolStrip owner = item.Owner;
            if (owner is ContextMenuStrip && !owner.Visible)
            {
                ((ContextMenuStrip)owner).Show(Cursor.Position);
                Pump();
            }
            Rectangle r = item.Bounds;
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Raise(owner, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
            Raise(owner, "OnMouseDown", e);
            Raise(owner, "OnMouseUp", e);
            Pump();
        }

        /// <summary>Presses the mouse on a cell (button i of n for a button cell), as the user does.</summary>
        public static void ClickCell(GridControl grid, int rowHandle, GridColumn column, int button = 0, int buttons = 1)
        {
            Rectangle r = ((GridView)grid.MainView).GetCellBounds(rowHandle, column);
            Assert.False(r.IsEmpty, "cell not on screen");
            Point p = new Point(r.X + r.Width * (2 * button + 1) / (2 * buttons), r.Y + r.Height / 2);
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Pump();
        }

        /// <summary>Presses a key on a control, as the keyboard does.</summary>
        public static void Key(Control control, Keys key)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
            Pump();
        }

        /// <summary>Calls a control's protected event method (OnMouseDown, OnKeyDown, ...) as Windows Forms does on input.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Compiles a .NET assembly holding the source's public static methods: a snippet module.</summary>
        public string BuildSnippetModule(string name, string source)
        {
            string file = Path.Combine(Folder, name + ".dll");
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = file }, source);
            Assert.False(result.Errors.HasErrors);
            return file;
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
