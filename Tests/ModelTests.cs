/*
 * Checks the config round trip through its XML file, the fallback to an empty config on malformed
 * XML, and how a task tree node's text and icon follow the task's state.
 */
using System;
using System.IO;
using VB3XFileExport;
using Xunit;

namespace VB3X.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ConfigSavesAndLoadsDevicesAndTasksThroughConfigXml()
        {
            File.Delete(TestUtil.ConfigFile);
            // The file was just deleted, so Load starts from an empty device list.
            Config config = Config.Load();
            Assert.Empty(config.Devices);
            var device = new Device { Name = "Cam1", Host = "localhost", Port = 8000 };
            device.DeviceTasks.Add(new DeviceTask { Start = new DateTime(2026, 1, 2, 3, 4, 0), End = new DateTime(2026, 1, 2, 5, 6, 0), Completed = true, Success = false, DetailsFilename = "log" });
            device.DeviceTasks.Add(new DeviceTask { Start = new DateTime(2026, 2, 1, 0, 0, 0), End = new DateTime(2026, 2, 2, 0, 0, 0) });
            config.Devices.Add(device);
            config.Save();

            Assert.Contains("<Name>Cam1</Name>", File.ReadAllText(TestUtil.ConfigFile));
            Device loaded = Assert.Single(Config.Load().Devices);
            Assert.Equal(new[] { "Cam1", "localhost" }, new[] { loaded.Name, loaded.Host });
            Assert.Equal(8000, loaded.Port);
            Assert.Equal(2, loaded.DeviceTasks.Count);
            DeviceTask done = loaded.DeviceTasks[0], pending = loaded.DeviceTasks[1];
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 0), done.Start);
            Assert.Equal(new DateTime(2026, 1, 2, 5, 6, 0), done.End);
            Assert.True(done.Completed);
            Assert.False(done.Success);
            Assert.Equal("log", done.DetailsFilename);
            Assert.False(pending.Completed);
            // A task that never ran keeps Success true and a null log name, so Success alone does
            // not mean finished; Completed must be checked too.
            Assert.True(pending.Success);
            Assert.Null(pending.DetailsFilename);
        }

        [Fact]
        public void ConfigLoadOfAnUnreadableFileGivesAnEmptyConfig()
        {
            // An unclosed root element makes the XML unreadable, and Load must then return an
            // empty config instead of throwing.
            File.WriteAllText(TestUtil.ConfigFile, "<Config><Devices>");
            Assert.Empty(Config.Load().Devices);
        }

        [Fact]
        public void TaskNodeTextAndIconFollowItsTaskState()
        {
            var task = new DeviceTask { Start = new DateTime(2026, 3, 4, 5, 6, 0), End = new DateTime(2026, 3, 5, 7, 8, 0) };
            var node = new DeviceTaskTreeNode(new Device { Name = "Cam1" }, task);
            Assert.Equal("04/03/26 05:06 - 05/03/26 07:08", node.Text);
            // A new task with no log file shows the plain task icon.
            Assert.Equal("task.png", node.ImageKey);

            // Setting a log name marks the task as in progress; Update must be called for the node
            // to pick up each change.
            task.DetailsFilename = "log";
            node.Update();
            Assert.Equal("taskinprogress.png", node.ImageKey);
            task.Completed = true;
            node.Update();
            Assert.Equal("taskcomplete.png", node.ImageKey);
            task.Success = false;
            node.Update();
            // Completed with Success false shows the error icon, and the selected icon follows the
            // same state.
            Assert.Equal("taskerrors.png", node.SelectedImageKey);
        }
    }
}
