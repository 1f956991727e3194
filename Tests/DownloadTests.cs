/*
 * Runs scheduled download tasks end to end against a recorder service hosted in-process on a free
 * local port. The service's folder holds three random recordings stamped an hour apart from T0.
 * Tasks are put into the config before the main window opens. Each test waits on the tasks'
 * Completed flags, then checks the downloaded bytes, the per-task log lines, the node icons, an
 * empty temp folder and the saved config. One encoder's tasks run one after another, so a later
 * task sees files an earlier one already fetched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;

namespace VB3X.Tests
{
    public class DownloadTests
    {
        static readonly DateTime T0 = new DateTime(2026, 5, 1, 10, 0, 0);

        /// <summary>
        /// Three recordings an hour apart, of distinct sizes and contents.
        /// </summary>
        static List<byte[]> WriteRecordings(string folder, int size)
        {
            var recordings = new List<byte[]>();
            for (int i = 0; i < 3; i++)
            {
                // Sizes differ by i bytes and each Random is seeded with i, so the recordings
                // differ in length and content and a mix-up shows in the byte comparison.
                var bytes = new byte[size + i];
                new Random(i).NextBytes(bytes);
                string path = Path.Combine(folder, string.Format("r{0}.vrec", i));
                File.WriteAllBytes(path, bytes);
                // The last write time is what GETFILES matches against a task's range: r0 at T0,
                // r1 an hour later, r2 two hours later.
                File.SetLastWriteTime(path, T0.AddHours(i));
                recordings.Add(bytes);
            }
            return recordings;
        }

        static DeviceTask Task(DateTime start, DateTime end)
        {
            return new DeviceTask { Start = start, End = end };
        }

        [Fact]
        public void TasksDownloadTheEncodersRecordingsInTheirRangesOneAfterAnother()
        {
            string recordings = TestUtil.NewFolder();
            List<byte[]> expected = WriteRecordings(recordings, 300000);
            int port = TestUtil.FreePort();
            using (ServiceHost host = TestUtil.HostRecorder(recordings, port))
            using (FormMain2 form = TestUtil.NewMainForm(config =>
            {
                var device = new Device { Name = "Cam1", Host = "localhost", Port = port };
                // Task 0 covers T0 to two hours later, an inclusive range holding all three
                // recordings; task 1 repeats it and must skip all three as already present.
                device.DeviceTasks.Add(Task(T0, T0.AddHours(2)));
                device.DeviceTasks.Add(Task(T0, T0.AddHours(2)));
                // Task 2 lies a year earlier and finds nothing; task 3, from 30 to 90 minutes
                // after T0, finds only r1, which task 0 has already saved.
                device.DeviceTasks.Add(Task(T0.AddYears(-1), T0.AddYears(-1).AddHours(1)));
                device.DeviceTasks.Add(Task(T0.AddMinutes(30), T0.AddMinutes(90)));
                config.Devices.Add(device);
            }))
            {
                TreeNode deviceNode = TestUtil.Get<TreeView>(form, "treeViewMain").Nodes[0];
                List<DeviceTaskTreeNode> nodes = deviceNode.Nodes.Cast<DeviceTaskTreeNode>().ToList();
                Assert.True(TestUtil.WaitFor(() => nodes.All(n => n.DeviceTask.Completed), 60));

                string output = Path.Combine(VB3XFileExport.Properties.Settings.Default.DownloadFolder, "Cam1");
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(expected[i], File.ReadAllBytes(Path.Combine(output, string.Format("r{0}.vrec", i))));
                }
                Assert.All(nodes, n => Assert.True(n.DeviceTask.Success));
                Assert.All(nodes, n => Assert.Equal("taskcomplete.png", n.ImageKey));
                string[] logs = nodes.Select(n => File.ReadAllText(n.DeviceTask.DetailsFilename)).ToArray();
                Assert.Contains("returned 3 files", logs[0]);
                // GETFILE entries are numbered from 1 within a task, so task 0's third file, r2,
                // is logged as number 3.
                Assert.Contains("GETFILE 3 r2.vrec Succeeded", logs[0]);
                Assert.Equal(3, logs[1].Split('\n').Count(line => line.Contains("skipped, file already exist")));
                Assert.Contains("returned 0 files", logs[2]);
                Assert.Contains("returned 1 files", logs[3]);
                Assert.Contains("GETFILE 1 r1.vrec skipped", logs[3]);
                // The temp data folder must hold no leftover files once every task is done.
                Assert.Empty(Directory.GetFiles(Program.TempDataFolder));
                Assert.True(Assert.Single(Config.Load().Devices).DeviceTasks.All(t => t.Completed));
            }
        }

        [Fact]
        public void DeletingATaskWhileItDownloadsStopsItAndStartsTheNext()
        {
            string recordings = TestUtil.NewFolder();
            // Recordings of about 20 MB each keep the first task downloading long enough for it to
            // be deleted mid-transfer.
            WriteRecordings(recordings, 20000000);
            int port = TestUtil.FreePort();
            using (ServiceHost host = TestUtil.HostRecorder(recordings, port))
            using (FormMain2 form = TestUtil.NewMainForm(config =>
            {
                var device = new Device { Name = "Cam1", Host = "localhost", Port = port };
                device.DeviceTasks.Add(Task(T0, T0.AddHours(2)));
                device.DeviceTasks.Add(Task(T0.AddYears(-1), T0.AddYears(-1).AddHours(1)));
                config.Devices.Add(device);
            }))
            {
                TreeNode deviceNode = TestUtil.Get<TreeView>(form, "treeViewMain").Nodes[0];
                var node = (DeviceTaskTreeNode)deviceNode.Nodes[0];
                var next = (DeviceTaskTreeNode)deviceNode.Nodes[1];
                // A set DetailsFilename is taken as the sign that the task has started, the same
                // state that gives the in-progress icon.
                Assert.True(TestUtil.WaitFor(() => node.DeviceTask.DetailsFilename != null));
                TestUtil.AnswerMessageBox(DialogResult.Yes);
                TestUtil.Call(form, "DeleteDeviceTaskTreeNode", node);

                Assert.True(TestUtil.WaitFor(() => next.DeviceTask.Completed));
                // A five-second pause lets any late write from the stopped download land before
                // the output and temp folders are checked.
                TestUtil.WaitFor(() => false, 5);
                // The next task's range lies a year back and finds no files, so a Cam1 folder
                // could only have come from the deleted task.
                Assert.Contains("returned 0 files", File.ReadAllText(next.DeviceTask.DetailsFilename));
                Assert.False(Directory.Exists(Path.Combine(VB3XFileExport.Properties.Settings.Default.DownloadFolder, "Cam1")));
                Assert.Empty(Directory.GetFiles(Program.TempDataFolder));
                Assert.Same(next, Assert.Single(deviceNode.Nodes));
                Assert.True(Assert.Single(Assert.Single(Config.Load().Devices).DeviceTasks).Completed);
            }
        }

        [Fact]
        public void TasksOfAnUnreachableEncoderFailOnceWithTheErrorLoggedAndSaved()
        {
            using (FormMain2 form = TestUtil.NewMainForm(config =>
            {
                // Cam1 uses a free port with nothing listening, so the connection is refused;
                // Cam2's host ends in the reserved .invalid suffix, so name lookup fails.
                var refused = new Device { Name = "Cam1", Host = "localhost", Port = TestUtil.FreePort() };
                refused.DeviceTasks.Add(Task(T0, T0.AddHours(2)));
                refused.DeviceTasks.Add(Task(T0, T0.AddHours(1)));
                var unknown = new Device { Name = "Cam2", Host = "no-such-host.invalid", Port = 8000 };
                unknown.DeviceTasks.Add(Task(T0, T0.AddHours(2)));
                config.Devices.Add(refused);
                config.Devices.Add(unknown);
            }))
            {
                List<DeviceTaskTreeNode> nodes = TestUtil.Get<TreeView>(form, "treeViewMain").Nodes.Cast<TreeNode>()
                    .SelectMany(d => d.Nodes.Cast<DeviceTaskTreeNode>()).ToList();
                Assert.True(TestUtil.WaitFor(() => nodes.All(n => n.DeviceTask.Completed), 60));

                Assert.All(nodes, n => Assert.False(n.DeviceTask.Success));
                // Each log holds exactly one GETFILES failure line, so a failing encoder is tried
                // once per task and not retried.
                Assert.All(nodes, n => Assert.Single(File.ReadAllLines(n.DeviceTask.DetailsFilename), line => line.Contains("GETFILES Failed : ")));
                Assert.True(Config.Load().Devices.SelectMany(d => d.DeviceTasks).All(t => t.Completed && !t.Success));
            }
        }
    }
}
