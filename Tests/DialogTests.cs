/*
 * Drives the main window's encoder, task, details and options dialogs by queueing handlers that
 * fill and confirm each dialog, then calling the form's private handlers by name. Results are
 * checked both in the tree view and in the config reloaded from file with Config.Load. Encoders
 * added through AddEncoder point at port 1, so any task started for them fails at once.
 * LoadEncoder skips the dialogs: it puts a device into the form's config, saves it and reloads, so
 * the tree is rebuilt from the file.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;

namespace VB3X.Tests
{
    public class DialogTests
    {
        static void Click(Form dialog, string button) => TestUtil.Get<Button>(dialog, button).PerformClick();

        static TreeNodeCollection Tree(FormMain2 form) => TestUtil.Get<TreeView>(form, "treeViewMain").Nodes;

        static void FillDevice(FormDevice d, string name, string host)
        {
            TestUtil.Get<TextBox>(d, "textBoxName").Text = name;
            TestUtil.Get<TextBox>(d, "textBoxHost").Text = host;
        }

        static void FillTask(FormTask t, DateTime start, DateTime end)
        {
            TestUtil.Get<DateTimePicker>(t, "dateTimePickerStart").Value = start;
            TestUtil.Get<DateTimePicker>(t, "dateTimePickerEnd").Value = end;
        }

        static void AddEncoder(FormMain2 form, string name)
        {
            // Nothing listens on port 1, so a task's download fails at once.
            TestUtil.WhenShown<FormDevice>(d => { FillDevice(d, name, "localhost"); TestUtil.Get<NumericUpDown>(d, "numericUpDownPort").Value = 1; Click(d, "buttonOK"); });
            TestUtil.Call(form, "AddDeviceTreeNode");
        }

        // Clicks OK after each fill; a refusal keeps the dialog open and shows a message.
        static string[] Refusals<T>(params Action<T>[] fills) where T : Form
        {
            var texts = new string[fills.Length];
            TestUtil.WhenShown<T>(d =>
            {
                for (int i = 0; i < fills.Length; i++)
                {
                    fills[i](d);
                    // The message box answer is armed before each click, since a refusal shows a
                    // message that would otherwise block the click.
                    var text = TestUtil.AnswerMessageBox(DialogResult.OK);
                    Click(d, "buttonOK");
                    // A dialog still visible after OK means the fill was refused, and the captured
                    // message is kept; a closed dialog leaves null, which the callers' NotNull
                    // checks reject.
                    texts[i] = d.Visible ? text.Value : null;
                }
                // Cancel closes the dialog after the last fill, so the calling Add method returns
                // with nothing added.
                Click(d, "buttonCancel");
            });
            return texts;
        }

        static DeviceTreeNode LoadEncoder(FormMain2 form, params DeviceTask[] tasks)
        {
            var device = new Device { Name = "Cam1", Host = "localhost", Port = 1 };
            device.DeviceTasks.AddRange(tasks);
            TestUtil.Get<Config>(form, "_config").Devices.Add(device);
            TestUtil.Call(form, "SaveConfig");
            TestUtil.Call(form, "LoadConfig");
            return (DeviceTreeNode)Tree(form)[0];
        }

        static DeviceTask CompletedTask(out string log)
        {
            // Each log gets a fresh GUID name in the details folder so tests never share a log
            // file; its text is that of a finished task that found no files.
            log = Path.Combine(Program.DetailsDataFolder, Guid.NewGuid().ToString());
            File.WriteAllText(log, "GETFILES returned 0 files");
            return new DeviceTask { Completed = true, DetailsFilename = log };
        }

        [Fact]
        public void AddedEncodersShowSortedByNameAndAreSaved()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                AddEncoder(form, "Zulu");
                AddEncoder(form, "Alpha");

                Assert.Equal(new[] { "Alpha", "Zulu" }, Tree(form).Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Alpha", "Zulu" }, Config.Load().Devices.Select(d => d.Name));
            }
        }

        [Fact]
        public void AddedTaskShowsUnderItsEncoderAndIsSaved()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                AddEncoder(form, "Cam1");
                TestUtil.WhenShown<FormTask>(t => { FillTask(t, new DateTime(2026, 3, 4, 5, 6, 59), new DateTime(2026, 3, 5, 7, 8, 0)); Click(t, "buttonOK"); });
                TestUtil.Call(form, "AddDeviceTaskTreeNode", Tree(form)[0]);

                // Node text shows both ends to the minute as day/month/two-digit year, and saving
                // drops the start's seconds: 05:06:59 is stored as 05:06:00.
                Assert.Equal("04/03/26 05:06 - 05/03/26 07:08", Assert.Single(Tree(form)[0].Nodes.Cast<TreeNode>()).Text);
                Assert.Contains("<Start>2026-03-04T05:06:00</Start>", File.ReadAllText(TestUtil.ConfigFile));
                // Stops the failing download before the window goes.
                TestUtil.Get<IDictionary>(form, "_autoDownloadContexts").Clear();
                // Waits one second on a condition that never holds, giving background work time to
                // settle before the form is disposed.
                TestUtil.WaitFor(() => false, 1);
            }
        }

        [Fact]
        public void DialogsRefuseAnEmptyOrTakenNameAnEmptyHostAndAnEndNotAfterTheStart()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                AddEncoder(form, "Cam1");
                // The refusals are a whitespace-only name, an empty host, and a name that differs
                // from the existing Cam1 only by case, so the taken-name check ignores case.
                string[] device = Refusals<FormDevice>(d => FillDevice(d, " ", "h"), d => FillDevice(d, "Cam2", ""), d => FillDevice(d, "CAM1", "h"));
                TestUtil.Call(form, "AddDeviceTreeNode");
                DateTime start = new DateTime(2026, 3, 4, 5, 6, 0);
                // An end thirty seconds after the start is refused just like an end one minute
                // before it.
                string[] task = Refusals<FormTask>(t => FillTask(t, start, start.AddMinutes(-1)), t => FillTask(t, start, start.AddSeconds(30)));
                TestUtil.Call(form, "AddDeviceTaskTreeNode", Tree(form)[0]);

                Assert.All(device.Concat(task), Assert.NotNull);
                // Every dialog was cancelled, so the config holds only Cam1, with no tasks.
                Assert.Empty(Assert.Single(Config.Load().Devices).DeviceTasks);
            }
        }

        [Fact]
        public void DetailsShowTheLogOfTheSelectedTask()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                DeviceTreeNode deviceNode = LoadEncoder(form, CompletedTask(out _));
                deviceNode.TreeView.SelectedNode = deviceNode.Nodes[0];
                string title = null, details = null;
                TestUtil.WhenShown<FormDetails>(d => { title = d.Text; details = TestUtil.Get<TextBox>(d, "textBoxDetails").Text; Click(d, "buttonClose"); });
                TestUtil.Call(form, "ShowDeviceTaskDetails");

                // The details window title joins the encoder name and the task node text with " :
                // ".
                Assert.Equal("Cam1 : " + deviceNode.Nodes[0].Text, title);
                Assert.Equal("GETFILES returned 0 files", details);
            }
        }

        [Fact]
        public void OptionsChangeTheDownloadFolder()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                string folder = TestUtil.NewFolder();
                TestUtil.WhenShown<FormOptions>(o =>
                {
                    TestUtil.Get<FolderBrowserDialog>(o, "folderBrowserDialog").SelectedPath = folder;
                    // The folder browser appears as a form whose type is named DialogForm; a
                    // nested handler matched on that name answers it OK.
                    TestUtil.WhenShown(f => f.GetType().Name == "DialogForm", f => f.DialogResult = DialogResult.OK);
                    Click(o, "buttonBrowse");
                    Click(o, "buttonOK");
                });
                TestUtil.Call(form, "ShowOptions");

                Assert.Equal(folder, VB3XFileExport.Properties.Settings.Default.DownloadFolder);
            }
        }

        [Fact]
        public void DeletingAnEncoderRemovesEveryTaskAndItsLogFile()
        {
            using (FormMain2 form = TestUtil.NewMainForm())
            {
                var logs = new string[3];
                DeviceTreeNode deviceNode = LoadEncoder(form, CompletedTask(out logs[0]), CompletedTask(out logs[1]), CompletedTask(out logs[2]));

                TestUtil.AnswerMessageBox(DialogResult.Yes);
                // Deletion asks for confirmation, answered Yes in advance; the device node, all
                // three task nodes, their log files and the saved device must then all be gone.
                TestUtil.Call(form, "DeleteDeviceTreeNode", deviceNode);

                Assert.Empty(Tree(form));
                Assert.Empty(deviceNode.Nodes);
                Assert.All(logs, log => Assert.False(File.Exists(log)));
                Assert.Empty(Config.Load().Devices);
            }
        }
    }
}
