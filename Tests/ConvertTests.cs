/*
 * Builds small recordings with the ffmpeg tools, drives the main window's conversion of a folder
 * or of one dropped file, and reads each file's outcome from the progress dialog's list. Convert
 * sets the dialog handler before starting, waits up to 60 seconds for the dialog's finished flag,
 * copies the rows and closes the dialog. The caller then waits for those rows before closing the
 * main window. Results are checked by outcome text, by the files left in the download folder and
 * by comparing durations read with ffprobe.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;

namespace VB3X.Tests
{
    public class ConvertTests
    {
        static string Run(string tool, string args)
        {
            // Runs the tool without the shell and captures standard output.
            var info = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot stall
                // the child process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        static double Duration(string file)
        {
            // ffprobe prints the container duration as a bare number, parsed with the invariant
            // culture so a comma-decimal locale cannot misread it.
            return double.Parse(Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\""), CultureInfo.InvariantCulture);
        }

        static string MakeVrec(string folder, string name)
        {
            string path = Path.Combine(folder, name + ".vrec");
            // One second of test pattern at 25 frames per second with a sine tone, encoded as
            // H.264 and AAC in an MPEG transport stream under the .vrec extension.
            Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=1:size=160x120:rate=25 -f lavfi -i sine=duration=1"
                + " -c:v libx264 -c:a aac -f mpegts \"" + path + "\"");
            return path;
        }

        /// <summary>
        /// Starts a conversion from the main window and gives each listed file with its outcome.
        /// </summary>
        static string[] Convert(Action<FormMain2> start)
        {
            FormMain2 main = TestUtil.NewMainForm();
            string[] outcomes = null;
            TestUtil.WhenShown<FormProcessDirectory>(f =>
            {
                TestUtil.WaitFor(() => TestUtil.Get<bool>(f, "_finished"), 60);
                outcomes = TestUtil.Get<ListView>(f, "listViewFiles").Items.Cast<ListViewItem>()
                    .Select(i => Path.GetFileName(i.Text) + ": " + i.SubItems[1].Text).ToArray();
                f.Close();
            });
            start(main);
            TestUtil.WaitFor(() => outcomes != null, 60);
            main.Close();
            return outcomes;
        }

        static string Output => VB3XFileExport.Properties.Settings.Default.DownloadFolder;

        [Fact]
        public void FolderOfVrecFilesIsConvertedToMp4AndABrokenOneReportedFailed()
        {
            string input = TestUtil.NewFolder();
            MakeVrec(input, "a");
            MakeVrec(input, "b");
            Directory.CreateDirectory(Path.Combine(input, "sub"));
            File.WriteAllText(Path.Combine(input, "sub", "broken.vrec"), "not a recording");

            string[] outcomes = Convert(main => TestUtil.Call(main, "ProcessDirectoryOfVrecFilesToMp4", new List<string> { input }));

            Assert.Equal(3, outcomes.Length);
            Assert.Equal(new[] { "a.vrec: converted", "b.vrec: converted" }, outcomes.Take(2));
            // The broken file sits in a subfolder and is still listed, after a and b, so
            // subfolders are searched; its failure text varies, so only the prefix is checked.
            Assert.StartsWith("broken.vrec: failed: ", outcomes[2]);
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Directory.GetFiles(Output).Select(Path.GetFileName).OrderBy(n => n));
            foreach (string name in new[] { "a", "b" })
            {
                // Output and input durations must agree within one second.
                Assert.Equal(Duration(Path.Combine(input, name + ".vrec")), Duration(Path.Combine(Output, name + ".mp4")), 1);
            }
        }

        [Fact]
        public void DroppedVrecFileIsConvertedAlone()
        {
            string input = TestUtil.NewFolder();
            string dropped = MakeVrec(input, "c");
            File.WriteAllText(Path.Combine(input, "other.vrec"), "not dropped");
            var data = new DataObject(DataFormats.FileDrop, new[] { dropped });

            string[] outcomes = Convert(main => TestUtil.Call(main, "FormMain2_DragDrop", main,
                new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));

            Assert.Equal(new[] { "c.vrec: converted" }, outcomes);
            Assert.Equal(new[] { "c.mp4" }, Directory.GetFiles(Output).Select(Path.GetFileName));
        }
    }
}
