using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VB3XFileExport
{
    internal static class Program
    {
        /// <summary>
        /// Task log files, one per task that has started; FormMain2.CleanUp deletes those no task
        /// names.
        /// </summary>
        public static readonly string DetailsDataFolder = Path.Combine(Application.LocalUserAppDataPath, "Details");
        /// <summary>
        /// Files being downloaded, moved into the output folder once whole.
        /// </summary>
        public static readonly string TempDataFolder = Path.Combine(Application.LocalUserAppDataPath, "Temp");

        /// <summary>
        /// Set when the user's session ends, so closing the main window asks nothing.
        /// </summary>
        public static bool SessionEnded { get; private set; }

        static Program()
        {
            Directory.CreateDirectory(DetailsDataFolder);
            Directory.CreateDirectory(TempDataFolder);
        }

        [STAThread]
        static void Main()
        {
            SystemEvents.SessionEnding += (sender, e) => SessionEnded = true;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain2());
        }
    }
}
