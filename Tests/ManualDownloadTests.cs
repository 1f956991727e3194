/*
 * Exercises the single-device window against an in-process recorder. Find lists the recordings in
 * the chosen range, Download fetches the selected ones into the device's subfolder, and a second
 * Download skips them. Open gives each test a fresh download folder and a two-hour range. Idle
 * treats an enabled Find button as the sign that no background work is running.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;
using static VB3X.Tests.TestUtil;

namespace VB3X.Tests
{
    public class ManualDownloadTests
    {
        private static FormMain Open(int port)
        {
            VB3XFileExport.Properties.Settings.Default.DownloadFolder = NewFolder();
            var form = new FormMain(new Device { Name = "cam1", Host = "localhost", Port = port });
            form.Show();
            Get<DateTimePicker>(form, "dateTimePickerFrom").Value = new DateTime(2026, 3, 1, 10, 0, 0);
            Get<DateTimePicker>(form, "dateTimePickerTo").Value = new DateTime(2026, 3, 1, 12, 0, 0);
            return form;
        }

        private static bool Idle(FormMain form) => Get<Button>(form, "buttonFind").Enabled;

        [Fact]
        public void FindsAndDownloadsChosenRecordingsThenSkipsThem()
        {
            string folder = NewFolder();
            // Files are stamped 10:30, 11:30 and 13:30 against a 10:00 to 12:00 range, so c falls
            // outside; sizes and seeds come from the hour, so each file differs.
            foreach (var (name, hour) in new[] { ("a.vrec", 10), ("b.vrec", 11), ("c.vrec", 13) })
            {
                var bytes = new byte[300000 + hour];
                new Random(hour).NextBytes(bytes);
                File.WriteAllBytes(Path.Combine(folder, name), bytes);
                File.SetLastWriteTime(Path.Combine(folder, name), new DateTime(2026, 3, 1, hour, 30, 0));
            }
            int port = FreePort();
            using (ServiceHost host = HostRecorder(folder, port))
            using (FormMain form = Open(port))
            {
                var files = Get<ListBox>(form, "listBoxFiles");
                var results = Get<ListBox>(form, "listBoxResults");
                Get<Button>(form, "buttonFind").PerformClick();
                // Waiting on both the idle button and the item count avoids reading the list while
                // Find is still filling it.
                Assert.True(WaitFor(() => Idle(form) && files.Items.Count == 2));
                Assert.Equal(new[] { "a.vrec", "b.vrec" }, files.Items.Cast<string>());

                files.SelectedIndex = 0;
                // SelectedIndex picks the first file and SetSelected adds the second; both must be
                // selected for the two results below.
                files.SetSelected(1, true);
                Get<Button>(form, "buttonDownload").PerformClick();
                Assert.True(WaitFor(() => Idle(form) && results.Items.Count == 2));
                Assert.Equal(new[] { "a.vrec downloaded", "b.vrec downloaded" }, results.Items.Cast<string>());
                string output = Path.Combine(VB3XFileExport.Properties.Settings.Default.DownloadFolder, "cam1");
                foreach (string name in new[] { "a.vrec", "b.vrec" })
                {
                    Assert.Equal(File.ReadAllBytes(Path.Combine(folder, name)), File.ReadAllBytes(Path.Combine(output, name)));
                }

                // Downloading the same selection again finds both files present and reports each
                // one as skipped.
                Get<Button>(form, "buttonDownload").PerformClick();
                Assert.True(WaitFor(() => Idle(form) && results.Items.Count == 2));
                Assert.All(results.Items.Cast<string>(), line => Assert.EndsWith("skipped, already exists", line));
            }
        }

        [Fact]
        public void FindReportsFailureWhenServiceIsNotRunning()
        {
            using (FormMain form = Open(FreePort()))
            {
                Get<Button>(form, "buttonFind").PerformClick();
                Assert.True(WaitFor(() => Idle(form)));
                // With nothing listening on the port, the status label carries the error text
                // after "Failed : ".
                Assert.StartsWith("Failed : ", Get<Label>(form, "labelStatus").Text);
            }
        }
    }
}
