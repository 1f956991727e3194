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
            var info = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        static double Duration(string file)
        {
            return double.Parse(Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\""), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void FolderOfVrecFilesIsConvertedToMp4AndABrokenOneReportedFailed()
        {
            string input = TestUtil.NewFolder();
            foreach (string name in new[] { "a", "b" })
            {
                Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=1:size=160x120:rate=25 -f lavfi -i sine=duration=1"
                    + " -c:v libx264 -c:a aac -f mpegts \"" + Path.Combine(input, name + ".vrec") + "\"");
            }
            Directory.CreateDirectory(Path.Combine(input, "sub"));
            File.WriteAllText(Path.Combine(input, "sub", "broken.vrec"), "not a recording");
            // Mono's Settings.Upgrade() on a first start drops the unsaved DownloadFolder.
            VB3XFileExport.Properties.Settings.Default.UpgradeSettings = false;
            FormMain2 main = TestUtil.NewMainForm();
            string output = VB3XFileExport.Properties.Settings.Default.DownloadFolder;
            string[] outcomes = null;
            TestUtil.WhenShown<FormProcessDirectory>(f =>
            {
                TestUtil.WaitFor(() => TestUtil.Get<bool>(f, "finished"), 60);
                outcomes = TestUtil.Get<ListView>(f, "listViewFiles").Items.Cast<ListViewItem>()
                    .Select(i => Path.GetFileName(i.Text) + ": " + i.SubItems[1].Text).ToArray();
                f.Close();
            });

            TestUtil.Call(main, "ProcessDirectoryOfVrecFilesToMp4", new List<string> { input });
            main.Close();

            Assert.Equal(3, outcomes.Length);
            Assert.Equal(new[] { "a.vrec: converted", "b.vrec: converted" }, outcomes.Take(2));
            Assert.StartsWith("broken.vrec: failed: ", outcomes[2]);
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            foreach (string name in new[] { "a", "b" })
            {
                Assert.Equal(Duration(Path.Combine(input, name + ".vrec")), Duration(Path.Combine(output, name + ".mp4")), 1);
            }
        }
    }
}
