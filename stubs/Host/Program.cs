// Stand-in for the host program's start: creates the application of the edition named by the
// first argument and opens the window that shows the component.
using System;
using System.IO;
using System.Windows.Forms;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Host.exe [full|readonly|expert|pro|basic] [folder for new files]; defaults: full and the
        /// current folder.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            string edition = args.Length > 0 ? args[0] : "full";
            string folder = args.Length > 1 ? args[1] : Environment.CurrentDirectory;
            if (!Directory.Exists(folder))
            {
                Console.Error.WriteLine("Folder not found: " + folder);
                return 1;
            }

            HostApplication application;
            try
            {
                application = HostApplication.Create(edition, folder);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            Application.EnableVisualStyles();
            Application.Run(new HostForm(application));
            return 0;
        }
    }
}
