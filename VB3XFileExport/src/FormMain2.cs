/*
 * Drives the main window: folders or files that are dropped or chosen go to a modal
 * FormProcessDirectory for conversion, and recordings are downloaded from remote encoders listed
 * in a device tree, one time-range task at a time. A device's first incomplete task runs a chain
 * of async callbacks: a DNS lookup, a GETFILES request for a '|'-separated name list, then for
 * each name a GETFILE whose stream is copied to a temp file and moved under DownloadFolder and the
 * device name. Each chain's state is an AutoDownloadContext that travels as AsyncState and is
 * tracked by its task node. Callbacks hop to the UI thread and discard any context that is no
 * longer tracked. Load must read the config before CleanUp and StartNextTasks walk it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VB3XRecorderService;

namespace VB3XFileExport
{
    public partial class FormMain2 : Form
    {
        /// <summary>
        /// Holds everything one running download chain needs, so a single object can ride as
        /// AsyncState through the DNS, request, read and write callbacks. It owns the WCF channel,
        /// the response, the list buffer, the open temp file and the log writer. ResetRequest frees
        /// the per-file parts between GETFILE calls, while Dispose frees all of them and closes the
        /// channel once the chain ends or is abandoned.
        /// </summary>
        private class AutoDownloadContext : IDisposable
        {
            public AutoDownloadContext(DeviceTaskTreeNode deviceTaskTreeNode)
            {
                DeviceTaskTreeNode = deviceTaskTreeNode;
                Client = null;
                Request = null;
                Response = null;
                // One 8 KB buffer serves both network reads and file writes. This works only
                // because the next BeginRead is issued from OnFileEndWrite, after the write of the
                // previous chunk has finished.
                Buffer = new byte[8 * 1024];
                // Collects the GETFILES name list across reads. ResetRequest disposes it, and
                // OnGetFilesStreamCallback makes a new one if it is null.
                MemoryStream = new MemoryStream();
                LogFile = null;
                FileList = null;
                FileListIndex = 0;
                FileStream = null;
                TempFileName = null;
                FileBytesRead = 0;
            }

            public DeviceTaskTreeNode DeviceTaskTreeNode { get; set; }
            public IVB3XRecorderServiceAsync Client { get; set; }
            public Request Request { get; set; }
            public Response Response { get; set; }
            public byte[] Buffer { get; set; }
            public MemoryStream MemoryStream { get; set; }
            public FileStream FileStream { get; set; }
            public string TempFileName { get; set; }
            public List<string> FileList { get; set; }
            /// <summary>
            /// Index into FileList of the file being fetched. Callbacks advance it with a
            /// pre-increment and compare it against Count to decide whether another GETFILE
            /// follows.
            /// </summary>
            public int FileListIndex { get; set; }
            /// <summary>
            /// Bytes of the current file received so far. ResetRequest sets it back to zero, and
            /// UpdateDeviceTaskProgress divides it by the size in ResponseString for the bar.
            /// </summary>
            public long FileBytesRead { get; set; }
            /// <summary>
            /// Opened on the first Log call, so a chain that never logs creates no details file.
            /// </summary>
            private StreamWriter LogFile { get; set; }

            /// <summary>
            /// Clears the per-file state so the next GETFILE starts from zero. It keeps Client,
            /// FileList, FileListIndex and the log, which the whole chain shares.
            /// </summary>
            public void ResetRequest()
            {
                FileBytesRead = 0;
                if (FileStream != null)
                {
                    FileStream.Close();
                    FileStream.Dispose();
                    FileStream = null;
                }
                // After a successful move the temp file is gone, so this deletes only a partial
                // download. When nothing is deleted TempFileName keeps its old value, and the next
                // first read in OnGetFileStreamCallback assigns a new one.
                if (File.Exists(TempFileName))
                {
                    File.Delete(TempFileName);
                    TempFileName = null;
                }
                if (MemoryStream != null)
                {
                    MemoryStream.Dispose();
                    MemoryStream = null;
                }
                if (Response != null)
                {
                    Response.Dispose();
                    Response = null;
                }
                if (Request != null)
                {
                    Request = null;
                }
            }

            /// <summary>
            /// Writes a timestamped line to the console and to the task's details log. The first
            /// call creates the log under DetailsDataFolder with a GUID name and stores that path
            /// in DetailsFilename, which UpdateButtonsAndMenus, FormMain2_FormClosing and CleanUp
            /// all read.
            /// </summary>
            public void Log(string str)
            {
                if (LogFile == null)
                {
                    string filename = Path.Combine(Program.DetailsDataFolder, Guid.NewGuid().ToString());
                    this.LogFile = new StreamWriter(filename);
                    DeviceTaskTreeNode.DeviceTask.DetailsFilename = filename;
                }
                
                string line = string.Format("{0} {1}", DateTime.Now.ToString("dd/MM/yy HH:mm:ss"), str);
                Console.WriteLine(line);
                LogFile.WriteLine(line);
            }

            /// <summary>
            /// Releases everything the chain holds, including the log and the channel. It is called
            /// on every finished or abandoned chain, after the context has left
            /// _autoDownloadContexts.
            /// </summary>
            public void Dispose()
            {
                if (FileStream != null)
                {
                    FileStream.Close();
                    FileStream.Dispose();
                    FileStream = null;
                }
                if (File.Exists(TempFileName))
                {
                    File.Delete(TempFileName);
                    TempFileName = null;
                }
                if (LogFile != null)
                {
                    LogFile.Close();
                    LogFile.Dispose();
                    LogFile = null;
                }
                if (MemoryStream != null)
                {
                    MemoryStream.Dispose();
                    MemoryStream = null;
                }
                if (Response != null)
                {
                    Response.Dispose();
                    Response = null;
                }
                if (Request != null)
                {
                    Request = null;
                }
                if (Client != null)
                {
                    try
                    {
                        // Close, not Abort: under Mono, Abort also disposes the factory that every
                        // later channel is made from.
                        ((ICommunicationObject)Client).Close();
                    }
                    catch { }
                    Client = null;
                }
            }
        }

        /// <summary>
        /// Loaded by LoadConfig. The tree is built from its Devices and their DeviceTasks, and
        /// SaveConfig writes it back after changes to either.
        /// </summary>
        private Config _config;
        /// <summary>
        /// Holds at most one context per task node, and an entry's presence means that node's chain
        /// is live. Callbacks compare the instance they carry with the one stored here, so removing
        /// an entry is enough to make a pending chain dispose itself and stop at its next callback.
        /// </summary>
        private Dictionary<DeviceTaskTreeNode, AutoDownloadContext> _autoDownloadContexts = new Dictionary<DeviceTaskTreeNode, AutoDownloadContext>();
        /// <summary>
        /// Built once in Load from the named endpoint in the application configuration. Each
        /// download gets its own channel from it with host and port swapped in, and the factory is
        /// aborted when the form closes.
        /// </summary>
        private ChannelFactory<IVB3XRecorderServiceAsync> _channelFactory = null;

        #region Initialisation

        public FormMain2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the window and starts background downloads. The order matters: settings are
        /// upgraded before DownloadFolder is read, and LoadConfig must run before CleanUp and
        /// StartNextTasks, because both read _config.
        /// </summary>
        private void FormMain2_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Console)
            {
                // With the Console setting on, a console window is attached and trace output goes
                // to it, so the Console.WriteLine calls in Log show up there too.
                Win32.AllocConsole();
                Trace.Listeners.Add(new ConsoleTraceListener());
            }

            // Both detail panels fill the same right-hand pane. UpdateButtonsAndMenus shows at
            // most one of them at a time.
            panelDevice.Dock = DockStyle.Fill;
            panelDeviceTask.Dock = DockStyle.Fill;

            UpgradeSettingsCheck();
            // An unset or deleted output folder prompts the user at once. If the folder dialog is
            // cancelled, the setting keeps its old value.
            if (string.IsNullOrEmpty(Properties.Settings.Default.DownloadFolder) || !Directory.Exists(Properties.Settings.Default.DownloadFolder))
            {
                GetDownloadDirectory();
            }
            txtDownloadFolder.Text = Properties.Settings.Default.DownloadFolder;
            
            // Index 1 is the Remote Windows Encoders tab. Setting it also fires
            // tabControl1_SelectedIndexChanged, which saves the same flag back.
            if (Properties.Settings.Default.ShowScheduled)
            {
                tabControl1.SelectedIndex = 1;
            }

            _channelFactory = new ChannelFactory<IVB3XRecorderServiceAsync>("IVB3XRecorderServiceAsyncEndPoint");

            LoadConfig();

            // Runs before any download starts, so no live chain owns a temp file that it deletes.
            CleanUp();

            // Starts one chain for each device that has an incomplete task.
            StartNextTasks();

        }

        /// <summary>
        /// Unless the session is ending, asks before closing while a tracked chain has a details
        /// log. It then saves settings and tears down the channel factory.
        /// </summary>
        private void FormMain2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Program.SessionEnded)
            {
                // Only tracked contexts are checked; finished tasks have already left the
                // dictionary.
                foreach (AutoDownloadContext autoDownloadContext in _autoDownloadContexts.Values)
                {
                    // Only tracked tasks whose DetailsFilename is set trigger the prompt. Log sets
                    // this field when a chain writes its first line.
                    if (!string.IsNullOrEmpty(autoDownloadContext.DeviceTaskTreeNode.DeviceTask.DetailsFilename))
                    {
                        DialogResult result = MessageBox.Show(this, string.Format("You have active download tasks in progress.{0}" +
                         "If you quit now these tasks will be abandoned and the restarted on next application run.{0}" +
                         "{0}" +
                         "Are you sure you wish to exit now?", Environment.NewLine),
                         "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                        // Any answer but Yes, including the default Cancel, keeps the form open.
                        // One Yes covers every task, hence the break.
                        if (result != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    }
                }
            }

            SaveSettings();
            
            try
            {
                if (_channelFactory != null)
                {
                    // Exceptions from Abort are ignored, so closing always goes on to the console
                    // step.
                    _channelFactory.Abort();
                    _channelFactory = null;
                }
            }
            catch { }

            if (Properties.Settings.Default.Console)
            {
                Win32.FreeConsole();
            }
        }

        #endregion

        #region UI Methods

        private void buttonAddDevice_Click(object sender, EventArgs e)
        {
            AddDeviceTreeNode();
        }

        private void buttonDeleteDevice_Click(object sender, EventArgs e)
        {
            DeleteDeviceTreeNode(treeViewMain.SelectedNode as DeviceTreeNode);
        }

        /// <summary>
        /// Only device nodes open the manual download dialog. A double-click on a task node passes
        /// null and does nothing.
        /// </summary>
        private void treeViewMain_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            DoManualDownload(e.Node as DeviceTreeNode);
        }

        private void treeViewMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer on any button press, so a right-click also moves
            // the selection before MouseUp refreshes the buttons.
            SelectTreeNodeAt(sender as TreeView, e.X, e.Y);
        }

        private void treeViewMain_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateButtonsAndMenus();
        }

        private void treeViewMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateButtonsAndMenus();
        }

        private void treeViewMain_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // We don't want any nodes to collapse
            e.Cancel = true;
        }

        private void buttonAddTask_Click(object sender, EventArgs e)
        {
            // Adds the task to the selected device, or to the parent device when a task node is
            // selected.
            AddDeviceTaskTreeNode(GetParentDeviceTreeNode());
        }

        private void buttonDeleteTask_Click(object sender, EventArgs e)
        {
            DeleteDeviceTaskTreeNode(treeViewMain.SelectedNode as DeviceTaskTreeNode);
        }

        private void buttonDeleteCompletedTasks_Click(object sender, EventArgs e)
        {
            DeleteCompletedDeviceTasks();
        }

        private void buttonManualDownload_Click(object sender, EventArgs e)
        {
            DoManualDownload();
        }

        private void buttonDeviceTaskDetails_Click(object sender, EventArgs e)
        {
            ShowDeviceTaskDetails();
        }
        #endregion

        #region Methods
        private void About()
        {
            using (FormAbout formAbout = new FormAbout())
            {
                formAbout.ShowDialog(this);
            }
        }

        /// <summary>
        /// Removes leftovers from runs that stopped mid-download: every file in TempDataFolder, and
        /// every file in DetailsDataFolder that no task in the config names. Delete failures are
        /// ignored, so a locked file just stays until the next start.
        /// </summary>
        private void CleanUp()
        {
            // Delete any existing temporary data, these files are created when a download is in progress
            // If the program is closed/terminated before that download completes these files may be left behind
            foreach (string filename in Directory.GetFiles(Program.TempDataFolder))
            {
                try
                {
                    File.Delete(filename);
                }
                catch { }
            }
            // Create list of all device task details files being used by config
            List<string> filenamesInUse = new List<string>();
            foreach (Device device in _config.Devices)
            {
                foreach (DeviceTask deviceTask in device.DeviceTasks)
                {
                    if (!string.IsNullOrEmpty(deviceTask.DetailsFilename))
                    {
                        // Names are lower-cased here and at the check below, so the match ignores
                        // letter case.
                        filenamesInUse.Add(deviceTask.DetailsFilename.ToLower());
                    }
                }
            }
            // Delete any unused device task details files, device tasks may have been deleted
            // or failed to save configuration after a download completes
            foreach (string filename in Directory.GetFiles(Program.DetailsDataFolder))
            {
                if (!filenamesInUse.Contains(filename.ToLower()))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from Config.Load, with one node per device and one child per
        /// task. Any exception is swallowed, leaving the tree with whatever was added before it.
        /// </summary>
        private void LoadConfig()
        {
            try
            {
                _config = Config.Load();
                treeViewMain.BeginUpdate();
                treeViewMain.Nodes.Clear();
                foreach (Device device in _config.Devices)
                {
                    DeviceTreeNode deviceTreeNode = new DeviceTreeNode(device);
                    foreach (DeviceTask deviceTask in device.DeviceTasks)
                    {
                        DeviceTaskTreeNode deviceTaskTreeNode = new DeviceTaskTreeNode(device, deviceTask);
                        deviceTreeNode.Nodes.Add(deviceTaskTreeNode);
                    }
                    treeViewMain.Nodes.Add(deviceTreeNode);
                }
                // Expanded once here. BeforeCollapse cancels every later collapse.
                treeViewMain.ExpandAll();
            }
            catch
            {
            }
            finally
            {
                treeViewMain.EndUpdate();
            }
        }

        /// <summary>
        /// Save errors are only traced. Because the test is TraceLevel &gt;= Error, they are
        /// written at every level except Off, and the in-memory config stays as it is.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                _config.Save();
            }
            catch (Exception err)
            {
                Trace.WriteLineIf(Properties.Settings.Default.TraceLevel >= TraceLevel.Error, err.Message);
            }
        }

        private void AddDeviceTreeNode()
        {
            AddDeviceTreeNode(true);
        }

        /// <summary>
        /// Shows FormDevice with the current device list. On OK with a device, the node is added,
        /// the tree is re-sorted and the new node is selected before the device goes into the
        /// config.
        /// </summary>
        private void AddDeviceTreeNode(bool saveConfig)
        {
            using (FormDevice deviceForm = new FormDevice(_config.Devices))
            {
                if (deviceForm.ShowDialog(this) == DialogResult.OK)
                {
                    Device device = deviceForm.Device;
                    if (device != null)
                    {
                        DeviceTreeNode deviceTreeNode = new DeviceTreeNode(device);
                        treeViewMain.Nodes.Add(deviceTreeNode);
                        treeViewMain.Sort();
                        treeViewMain.ExpandAll();
                        treeViewMain.SelectedNode = deviceTreeNode;

                        AddDevice(device, saveConfig);
                    }
                }
            }
        }

        private void AddDevice(Device device, bool saveConfig)
        {
            _config.Devices.Add(device);
            // Keeps the config list in device-name order.
            _config.Devices.SortAscending(v => v.Name);
            if (saveConfig)
            {
                SaveConfig();
            }
        }

        /// <summary>
        /// After confirmation, each task node is removed without saving, then the device is removed
        /// and the config is saved once.
        /// </summary>
        private void DeleteDeviceTreeNode(DeviceTreeNode deviceTreeNode)
        {
            if (deviceTreeNode == null)
            {
                return;
            }

            DialogResult result = MessageBox.Show(this, "Are you sure you want to delete this encoder?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (result == DialogResult.Yes)
            {
                // ToList copies the children first, because removing nodes while enumerating Nodes
                // directly would change the collection mid-loop. The cast assumes a device node's
                // children are all task nodes, as LoadConfig and AddDeviceTaskTreeNode build them.
                foreach (DeviceTaskTreeNode node in deviceTreeNode.Nodes.Cast<DeviceTaskTreeNode>().ToList())
                {
                    RemoveDeviceTaskTreeNode(deviceTreeNode, node, false);
                }
                deviceTreeNode.Remove();

                DeleteDevice(deviceTreeNode.Device, true);
            }
        }

        private void DeleteDevice(Device device, bool saveConfig)
        {
            if (device == null)
            {
                return;
            }

            _config.Devices.Remove(device);

            if (saveConfig)
            {
                SaveConfig();
            }
        }

        /// <summary>
        /// Shows FormTask and on OK appends the new task, then calls StartNextTask. The task begins
        /// at once only if no earlier task on this device is still incomplete.
        /// </summary>
        private void AddDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode)
        {
            if (deviceTreeNode == null)
            {
                return;
            }

            using (FormTask formTask = new FormTask())
            {
                if (formTask.ShowDialog(this) == DialogResult.OK)
                {
                    AddDeviceTaskTreeNode(deviceTreeNode, formTask.DeviceTask);
                    treeViewMain.ExpandAll();

                    StartNextTask(deviceTreeNode);
                }
            }
        }

        private void AddDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode, DeviceTask deviceTask)
        {
            AddDeviceTaskTreeNode(deviceTreeNode, deviceTask, true);
        }

        private void AddDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode, DeviceTask deviceTask, bool saveConfig)
        {
            if (deviceTreeNode == null)
            {
                return;
            }

            if (deviceTask == null)
            {
                return;
            }

            // The same DeviceTask instance goes to the new node and to the device's task list.
            deviceTreeNode.Nodes.Add(new DeviceTaskTreeNode(deviceTreeNode.Device, deviceTask));
            AddDeviceTask(deviceTreeNode.Device, deviceTask, saveConfig);

            if (saveConfig)
            {
                SaveConfig();
            }
        }

        private void AddDeviceTask(Device device, DeviceTask deviceTask, bool saveConfig)
        {
            if (device == null)
            {
                return;
            }

            if (deviceTask == null)
            {
                return;
            }

            device.DeviceTasks.Add(deviceTask);

            if (saveConfig)
            {
                SaveConfig();
            }
        }

        /// <summary>
        /// Removes every completed task under the selected device, or under the selected task's
        /// device. The tasks are collected first so Nodes is not changed while it is enumerated,
        /// and the config is saved once, only if something was removed.
        /// </summary>
        private void DeleteCompletedDeviceTasks()
        {
            DeviceTreeNode deviceTreeNode = GetParentDeviceTreeNode();
            if (deviceTreeNode != null)
            {
                List<DeviceTaskTreeNode> nodesToRemove = new List<DeviceTaskTreeNode>();
                foreach (DeviceTaskTreeNode deviceTaskTreeNode in deviceTreeNode.Nodes)
                {
                    if (deviceTaskTreeNode.DeviceTask.Completed)
                    {
                        nodesToRemove.Add(deviceTaskTreeNode);
                    }
                }
                foreach (DeviceTaskTreeNode deviceTaskTreeNode in nodesToRemove)
                {
                    RemoveDeviceTaskTreeNode(deviceTreeNode, deviceTaskTreeNode, false);
                }
                if (nodesToRemove.Count > 0)
                {
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Finds the task's device by walking up the tree, then confirms and deletes.
        /// </summary>
        private void DeleteDeviceTaskTreeNode(DeviceTaskTreeNode deviceTaskTreeNode)
        {
            DeleteDeviceTaskTreeNode(GetParentDeviceTreeNode(deviceTaskTreeNode), deviceTaskTreeNode);
        }

        private void DeleteDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode, DeviceTaskTreeNode deviceTaskTreeNode)
        {
            if (deviceTaskTreeNode == null)
            {
                return;
            }

            if (deviceTreeNode == null)
            {
                return;
            }

            DialogResult result = MessageBox.Show(this, "Are you sure you want to delete this task?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (result == DialogResult.Yes)
            {
                RemoveDeviceTaskTreeNode(deviceTreeNode, deviceTaskTreeNode);
                // A deleted running task leaves the device idle, so its next task starts here.
                StartNextTask(deviceTreeNode);
            }
        }

        private void RemoveDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode, DeviceTaskTreeNode deviceTaskTreeNode)
        {
            RemoveDeviceTaskTreeNode(deviceTreeNode, deviceTaskTreeNode, true);
        }

        /// <summary>
        /// Removes a task node and its task. A running task is only untracked; its pending callback
        /// then finds the context gone, disposes it and stops. For a task with no context, the
        /// details file is deleted here, because no chain will dispose anything for it.
        /// </summary>
        private void RemoveDeviceTaskTreeNode(DeviceTreeNode deviceTreeNode, DeviceTaskTreeNode deviceTaskTreeNode, bool saveConfig)
        {
            if (deviceTreeNode == null)
            {
                return;
            }
            if (deviceTaskTreeNode == null)
            {
                return;
            }

            if (_autoDownloadContexts.ContainsKey(deviceTaskTreeNode))
            {
                _autoDownloadContexts.Remove(deviceTaskTreeNode);

            }
            else
            {
                // Do not leave a half downloaded task so delete any device task details files
                // that do not have an associated task
                if (!string.IsNullOrEmpty(deviceTaskTreeNode.DeviceTask.DetailsFilename))
                {
                    File.Delete(deviceTaskTreeNode.DeviceTask.DetailsFilename);
                }
            }

            deviceTreeNode.Nodes.Remove(deviceTaskTreeNode);
            RemoveDeviceTask(deviceTaskTreeNode.Device, deviceTaskTreeNode.DeviceTask, saveConfig);
        }

        private void RemoveDeviceTask(Device device, DeviceTask deviceTask, bool saveConfig)
        {
            if (device == null)
            {
                return;
            }
            if (deviceTask == null)
            {
                return;
            }

            device.DeviceTasks.Remove(deviceTask);

            if (saveConfig)
            {
                SaveConfig();
            }
        }

        private void DoManualDownload()
        {
            DoManualDownload(treeViewMain.SelectedNode as DeviceTreeNode);

        }

        /// <summary>
        /// Opens FormMain for one device as a modal dialog. A null node does nothing.
        /// </summary>
        private void DoManualDownload(DeviceTreeNode deviceTreeNode)
        {
            if (deviceTreeNode != null)
            {
                using (FormMain formMain = new FormMain(deviceTreeNode.Device))
                {
                    formMain.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Runs Upgrade once. The flag is cleared and saved only after Upgrade succeeds, so a
        /// failure leaves it set and the next start tries again.
        /// </summary>
        private void UpgradeSettingsCheck()
        {
            // A new version has been installed so will need to upgrade user configuration
            if (Properties.Settings.Default.UpgradeSettings)
            {
                try
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeSettings = false;
                    Properties.Settings.Default.Save();
                }
                catch (Exception err)
                {
                    Trace.WriteLineIf(Properties.Settings.Default.TraceLevel >= TraceLevel.Error, err.Message);
                }
            }
        }

        private void SaveSettings()
        {
            try
            {
                Properties.Settings.Default.Save();
            }
            catch (Exception err)
            {
                Trace.WriteLineIf(Properties.Settings.Default.TraceLevel >= TraceLevel.Error, err.Message);
            }
        }

        /// <summary>
        /// OK stores the chosen folder and saves settings, Abort closes the main form, and any
        /// other result changes nothing.
        /// </summary>
        private void ShowOptions()
        {
            using (FormOptions formOptions = new FormOptions(Properties.Settings.Default.DownloadFolder))
            {
                switch (formOptions.ShowDialog(this))
                {
                    case DialogResult.OK:
                        Properties.Settings.Default.DownloadFolder = formOptions.DownloadFolder;
                        SaveSettings();
                        break;
                    case DialogResult.Abort:
                        Close();
                        break;
                }
            }
        }

        /// <summary>
        /// GetNodeAt returns null over empty space, which clears the selection.
        /// </summary>
        private void SelectTreeNodeAt(TreeView treeView, int x, int y)
        {
            if (treeView != null)
            {
                treeView.SelectedNode = treeView.GetNodeAt(x, y);
            }
        }

        /// <summary>
        /// Recomputes the toolbar and the detail panel from the selected node. A device node shows
        /// the device panel, a task node shows the task panel with its status, and no selection
        /// hides both. Add Encoder is always enabled, and Clear Completed Tasks is enabled only
        /// when the device concerned has at least one completed task.
        /// </summary>
        private void UpdateButtonsAndMenus()
        {
            buttonAddDevice.Enabled = true;
            DeviceTreeNode deviceTreeNode = treeViewMain.SelectedNode as DeviceTreeNode;
            if (deviceTreeNode != null)
            {
                panelDeviceTask.Visible = false;

                buttonDeleteDevice.Enabled = true;
                buttonAddTask.Enabled = true;
                buttonDeleteTask.Enabled = false;
                buttonDeleteCompletedTasks.Enabled = false;
                foreach (DeviceTaskTreeNode deviceTaskTreeNode in deviceTreeNode.Nodes)
                {
                    if (deviceTaskTreeNode.DeviceTask.Completed)
                    {
                        buttonDeleteCompletedTasks.Enabled = true;
                        break;
                    }
                }

                labelDeviceName.Text = deviceTreeNode.Device.Name;
                labelDeviceHost.Text = deviceTreeNode.Device.Host;
                labelDevicePort.Text = deviceTreeNode.Device.Port.ToString();

                panelDevice.Visible = true;
            }

            else
            {
                buttonDeleteDevice.Enabled = false;

                DeviceTaskTreeNode deviceTaskTreeNode = treeViewMain.SelectedNode as DeviceTaskTreeNode;
                if (deviceTaskTreeNode != null)
                {
                    panelDevice.Visible = false;

                    buttonAddTask.Enabled = buttonDeleteTask.Enabled = true;
                    buttonDeleteCompletedTasks.Enabled = false;
                    // The selection is a task here, so this walks up to its device to scan the
                    // sibling tasks.
                    deviceTreeNode = GetParentDeviceTreeNode();
                    foreach (DeviceTaskTreeNode node in deviceTreeNode.Nodes)
                    {
                        if (node.DeviceTask.Completed)
                        {
                            buttonDeleteCompletedTasks.Enabled = true;
                            break;
                        }
                    }

                    labelDeviceTaskName.Text = deviceTaskTreeNode.Device.Name;
                    labelDeviceTaskHost.Text = deviceTaskTreeNode.Device.Host;
                    labelDeviceTaskPort.Text = deviceTaskTreeNode.Device.Port.ToString();
                    labelDeviceTaskTimespan.Text = string.Format("{0} - {1}", deviceTaskTreeNode.DeviceTask.Start.ToString("dd/MM/yy HH:mm"), deviceTaskTreeNode.DeviceTask.End.ToString("dd/MM/yy HH:mm"));
                    // A completed task shows 'Completed' or 'Completed - with errors' according to
                    // Success. An incomplete one is 'In Progress' once DetailsFilename is set and
                    // 'Not started' before that.
                    if (deviceTaskTreeNode.DeviceTask.Completed)
                    {
                        labelCurrentFileLabel.Visible = false;
                        labelCurrentFile1.Visible = false;
                        labelCurrentFile2.Visible = false;
                        progressBarCurrentFile.Visible = false;
                        if (deviceTaskTreeNode.DeviceTask.Success)
                        {
                            labelDeviceTaskStatus.Text = "Completed";
                        }
                        else
                        {
                            labelDeviceTaskStatus.Text = "Completed - with errors";
                        }
                        // Details is offered only while the log file still exists on disk.
                        buttonDeviceTaskDetails.Visible = File.Exists(deviceTaskTreeNode.DeviceTask.DetailsFilename);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(deviceTaskTreeNode.DeviceTask.DetailsFilename))
                        {
                            labelCurrentFileLabel.Visible = false;
                            labelCurrentFile1.Visible = false;
                            labelCurrentFile2.Visible = false;
                            progressBarCurrentFile.Visible = false;
                            labelDeviceTaskStatus.Text = "Not started";
                        }
                        else
                        {
                            // The current-file labels are left as they are here.
                            // UpdateDeviceTaskProgress shows or hides them as chunks arrive.
                            labelDeviceTaskStatus.Text = "In Progress";
                        }
                        buttonDeviceTaskDetails.Visible = false;
                    }

                    panelDeviceTask.Visible = true;
                }

                else
                {
                    buttonAddTask.Enabled = buttonDeleteTask.Enabled = false;
                    buttonDeleteCompletedTasks.Enabled = false;
                    panelDevice.Visible = false;
                    panelDeviceTask.Visible = false;
                }
            }

        }

        private DeviceTreeNode GetParentDeviceTreeNode()
        {
            return GetParentDeviceTreeNode(treeViewMain.SelectedNode);
        }

        /// <summary>
        /// Walks up from the given node and returns the first DeviceTreeNode, which is the node
        /// itself when it is a device. It returns null for a null node or for one with no device
        /// above it.
        /// </summary>
        private DeviceTreeNode GetParentDeviceTreeNode(TreeNode treeNode)
        {
            for (; treeNode != null; treeNode = treeNode.Parent)
            {
                if (treeNode is DeviceTreeNode)
                {
                    return treeNode as DeviceTreeNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the selected task's details log, titled with the device name and the node text,
        /// only if that file exists.
        /// </summary>
        private void ShowDeviceTaskDetails()
        {
            DeviceTaskTreeNode deviceTaskTreeNode = treeViewMain.SelectedNode as DeviceTaskTreeNode;
            if (deviceTaskTreeNode != null && File.Exists(deviceTaskTreeNode.DeviceTask.DetailsFilename))
            {
                using (FormDetails formDetails = new FormDetails(string.Format("{0} : {1}", deviceTaskTreeNode.Device.Name, deviceTaskTreeNode.Text), deviceTaskTreeNode.DeviceTask.DetailsFilename))
                {
                    formDetails.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Check run at the start of every request and stream callback. It returns the context
        /// while it is still the tracked one for its node. Otherwise the task was removed while the
        /// call was pending: it calls EndRequest on the result, ignoring any exception, disposes
        /// the context and returns null so the caller stops. A result with no context also gives
        /// null.
        /// </summary>
        private AutoDownloadContext CheckAsyncResultContext(IAsyncResult result)
        {
            AutoDownloadContext autoDownloadContext = result.AsyncState as AutoDownloadContext;
            if (autoDownloadContext == null)
            {
                return null;
            }
            AutoDownloadContext autoDownloadContextTracked;
            if (_autoDownloadContexts.TryGetValue(autoDownloadContext.DeviceTaskTreeNode, out autoDownloadContextTracked) && autoDownloadContextTracked == autoDownloadContext)
            {
                return autoDownloadContext;
            }
            try
            {
                autoDownloadContext.Response = autoDownloadContext.Client.EndRequest(result);
            }
            catch { }
            finally
            {
                autoDownloadContext.Dispose();
            }
            return null;
        }

        /// <summary>
        /// First step after GETFILES, whose response string is a file count. A count of zero or
        /// less finishes the task as successful, and a refused request or an exception finishes it
        /// as failed. Otherwise the body stream that holds the names is read asynchronously.
        /// </summary>
        private void OnGetFilesCallback(IAsyncResult result)
        {
            // Every callback re-posts itself with BeginInvoke, so the tree, the labels and
            // _autoDownloadContexts are only touched on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(OnGetFilesCallback), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = CheckAsyncResultContext(result);
            if (autoDownloadContext == null)
            {
                return;
            }

            bool done = false;
            try
            {
                autoDownloadContext.Response = autoDownloadContext.Client.EndRequest(result);
                if (autoDownloadContext.Response.Success)
                {
                    // long.Parse throws on a non-numeric answer, which lands in the catch below
                    // and fails the task.
                    if (long.Parse(autoDownloadContext.Response.ResponseString) <= 0)
                    {
                        autoDownloadContext.Log(string.Format("GETFILES {0} - {1} returned 0 files", autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Start.ToString("dd/MM/yy HH:mm:ss"), autoDownloadContext.DeviceTaskTreeNode.DeviceTask.End.ToString("dd/MM/yy HH:mm:ss")));
                        autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                        autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = true;
                        done = true;
                        // Returning from inside try still runs the finally block, which does the
                        // completion steps because done is set.
                        return;
                    }
                    // Reading the names uses the context's 8 KB buffer and goes on in
                    // OnGetFilesStreamCallback.
                    autoDownloadContext.Response.Stream.BeginRead(autoDownloadContext.Buffer, 0, autoDownloadContext.Buffer.Length, new AsyncCallback(OnGetFilesStreamCallback), autoDownloadContext);
                }
                else
                {
                    autoDownloadContext.Log(string.Format("GETFILES Failed : {0}", autoDownloadContext.Response.ResponseString));
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                    done = true;
                }
            }
            catch (Exception err)
            {
                // An unreachable encoder fails the task, as a refused GETFILES does; left
                // incomplete, it would be started again at once, without end.
                autoDownloadContext.Log(string.Format("GETFILES Failed : {0}", err.Message));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
            }
            finally
            {
                // Completion steps, in order: untrack the context, refresh the node and, if it is
                // selected, the panel, then start the device's next incomplete task with a fresh
                // context. Only then is this context disposed and the config saved with the new
                // Completed and Success flags.
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Reads the GETFILES body in 8 KB chunks into MemoryStream and issues a new read after
        /// each non-empty one; EndRead returning 0 marks the end. The text is then decoded with
        /// Encoding.Default and split on '|', so 'a.vrec|b.vrec' becomes two names, and the first
        /// GETFILE is sent for index 0.
        /// </summary>
        private void OnGetFilesStreamCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(OnGetFilesStreamCallback), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = CheckAsyncResultContext(result);
            if (autoDownloadContext == null)
            {
                return;
            }

            bool done = false;
            bool notify = false;
            try
            {
                int bytesRead = autoDownloadContext.Response.Stream.EndRead(result);
                if (bytesRead > 0)
                {
                    if (autoDownloadContext.MemoryStream == null)
                    {
                        autoDownloadContext.MemoryStream = new MemoryStream();
                    }
                    autoDownloadContext.MemoryStream.Write(autoDownloadContext.Buffer, 0, bytesRead);
                    autoDownloadContext.Response.Stream.BeginRead(autoDownloadContext.Buffer, 0, autoDownloadContext.Buffer.Length, new AsyncCallback(OnGetFilesStreamCallback), autoDownloadContext);
                    return;
                }
                string responseString = Encoding.Default.GetString(autoDownloadContext.MemoryStream.ToArray());
                string[] fileList = responseString.Split(new char[] { '|' });
                autoDownloadContext.Log(string.Format("GETFILES {0} - {1} returned {2} files", autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Start.ToString("dd/MM/yy HH:mm:ss"), autoDownloadContext.DeviceTaskTreeNode.DeviceTask.End.ToString("dd/MM/yy HH:mm:ss"), fileList.Length));
                if (fileList.Length == 0)
                {
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = true;
                    done = true;
                    notify = true;
                    return;
                }
                autoDownloadContext.DeviceTaskTreeNode.Update();
                autoDownloadContext.FileList = new List<string>(fileList);
                // Frees the list response and MemoryStream before the first GETFILE, while
                // FileList keeps the names.
                autoDownloadContext.ResetRequest();
                autoDownloadContext.Request = new Request("GETFILE", autoDownloadContext.FileList[autoDownloadContext.FileListIndex]);
                autoDownloadContext.Client.BeginRequest(autoDownloadContext.Request, new AsyncCallback(OnGetFileCallback), autoDownloadContext);
            }
            catch (Exception err)
            {
                autoDownloadContext.Log(string.Format("GETFILES Failed : {0}", err.Message));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
                notify = true;
            }
            finally
            {
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                }
                // Only the empty-list and failed paths save config here; the per-file paths save
                // when the task finishes.
                if (notify)
                {
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Handles each GETFILE answer, whose response string is the file size. A local file of
        /// exactly that size is skipped without reading, and a refused file is logged and marks the
        /// task unsuccessful while the chain moves on. Otherwise the body is read into a temp file.
        /// The task completes after the last index, and any exception fails the whole task at once.
        /// </summary>
        private void OnGetFileCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(OnGetFileCallback), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = CheckAsyncResultContext(result);
            if (autoDownloadContext == null)
            {
                return;
            }

            bool done = false;
            try
            {
                autoDownloadContext.Response = autoDownloadContext.Client.EndRequest(result);
                if (autoDownloadContext.Response.Success)
                {
                    long fileSize = 0;
                    // A size that does not parse skips the existence check, so the file is always
                    // downloaded.
                    if (long.TryParse(autoDownloadContext.Response.ResponseString, out fileSize))
                    {
                        // Local copy of the file might already exist, if so do not download from remote host
                        FileInfo outputFile = new FileInfo(GetOutputFileName(Path.Combine(Properties.Settings.Default.DownloadFolder, autoDownloadContext.DeviceTaskTreeNode.Device.Name), autoDownloadContext.FileList[autoDownloadContext.FileListIndex]));
                        // Example: with a size of 1,048,576, a local copy of 1,048,576 bytes is
                        // skipped. A local copy of 1,000,000 bytes is downloaded again and
                        // replaced when the move happens.
                        if (outputFile.Exists && outputFile.Length == fileSize)
                        {
                            autoDownloadContext.Log(string.Format("GETFILE {0} {1} skipped, file already exist", autoDownloadContext.FileListIndex + 1, autoDownloadContext.FileList[autoDownloadContext.FileListIndex]));
                            // Pre-increment: with 3 names and index 2, the index becomes 3, the
                            // test 3 > 3 fails and the task completes.
                            if (autoDownloadContext.FileList.Count > ++autoDownloadContext.FileListIndex)
                            {
                                autoDownloadContext.ResetRequest();
                                autoDownloadContext.Request = new Request("GETFILE", autoDownloadContext.FileList[autoDownloadContext.FileListIndex]);
                                autoDownloadContext.Client.BeginRequest(autoDownloadContext.Request, new AsyncCallback(OnGetFileCallback), autoDownloadContext);
                            }
                            else
                            {
                                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                                done = true;
                            }
                            return;
                        }
                    }
                    // Reached when the size check did not skip the file. The download goes on in
                    // OnGetFileStreamCallback.
                    autoDownloadContext.Response.Stream.BeginRead(autoDownloadContext.Buffer, 0, autoDownloadContext.Buffer.Length, new AsyncCallback(OnGetFileStreamCallback), autoDownloadContext);
                }
                else
                {
                    autoDownloadContext.Log(string.Format("GETFILE {0} {1} Failed : {2}", autoDownloadContext.FileListIndex + 1, autoDownloadContext.FileList[autoDownloadContext.FileListIndex], autoDownloadContext.Response.ResponseString));
                    // Only Success is cleared here. Completed waits for the last file, so the rest
                    // of the list is still fetched.
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                    if (autoDownloadContext.FileList.Count > ++autoDownloadContext.FileListIndex)
                    {
                        autoDownloadContext.ResetRequest();
                        autoDownloadContext.Request = new Request("GETFILE", autoDownloadContext.FileList[autoDownloadContext.FileListIndex]);
                        autoDownloadContext.Client.BeginRequest(autoDownloadContext.Request, new AsyncCallback(OnGetFileCallback), autoDownloadContext);
                    }
                    else
                    {
                        autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                        done = true;
                    }
                }
            }
            catch
            {
                // Response may still be null if EndRequest itself threw, hence the guard.
                autoDownloadContext.Log(string.Format("GETFILE {0} {1} Failed : {2}", autoDownloadContext.FileListIndex + 1, autoDownloadContext.FileList[autoDownloadContext.FileListIndex], autoDownloadContext.Response != null ? autoDownloadContext.Response.ResponseString : null));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
            }
            finally
            {
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Copies one GETFILE body to disk. Each read is counted, shown as progress and written
        /// asynchronously, and OnFileEndWrite issues the next read. When EndRead returns 0, the
        /// temp file is closed and moved into DownloadFolder under the device name, replacing any
        /// file of the same name, and the chain moves to the next name or completes.
        /// </summary>
        private void OnGetFileStreamCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(OnGetFileStreamCallback), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = CheckAsyncResultContext(result);
            if (autoDownloadContext == null)
            {
                return;
            }

            bool done = false;
            try
            {
                int bytesRead = autoDownloadContext.Response.Stream.EndRead(result);
                // The temp file is created lazily on the first read, even an empty one, in
                // TempDataFolder under a fresh GUID name. CleanUp deletes any that an
                // interrupted run left behind.
                if (autoDownloadContext.FileStream == null)
                {
                    autoDownloadContext.TempFileName = Path.Combine(Program.TempDataFolder, Guid.NewGuid().ToString());
                    autoDownloadContext.FileStream = new FileStream(autoDownloadContext.TempFileName, FileMode.Create);
                }
                if (bytesRead > 0)
                {
                    autoDownloadContext.FileBytesRead += bytesRead;
                    // Progress is computed on every chunk but drawn only while this task node is
                    // selected.
                    UpdateDeviceTaskProgress(autoDownloadContext.DeviceTaskTreeNode);
                    autoDownloadContext.FileStream.BeginWrite(autoDownloadContext.Buffer, 0, bytesRead, new AsyncCallback(OnFileEndWrite), autoDownloadContext);
                    return;
                }
                // The temp file is closed before it is moved.
                autoDownloadContext.FileStream.Close();
                autoDownloadContext.FileStream.Dispose();
                autoDownloadContext.FileStream = null;

                // The device folder is created on demand; CreateDirectory does nothing if it
                // already exists.
                string outputDirectoryName = Path.Combine(Properties.Settings.Default.DownloadFolder, autoDownloadContext.DeviceTaskTreeNode.Device.Name);
                Directory.CreateDirectory(outputDirectoryName);
                // GetOutputFileName throws for names that would land outside this folder, which
                // fails the task through the catch.
                string outputFileName = GetOutputFileName(outputDirectoryName, autoDownloadContext.FileList[autoDownloadContext.FileListIndex]);
                // File.Move does not overwrite, so an existing file is deleted first.
                if (File.Exists(outputFileName))
                {
                    File.Delete(outputFileName);
                }
                File.Move(autoDownloadContext.TempFileName, outputFileName);

                autoDownloadContext.Log(string.Format("GETFILE {0} {1} Succeeded ", autoDownloadContext.FileListIndex + 1, autoDownloadContext.FileList[autoDownloadContext.FileListIndex]));
                // Need to set correct Access Rules on downloaded file to allow files to be deleted by the user
                // Only Windows has these rules; elsewhere the calls throw PlatformNotSupportedException.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    FileSecurity fileSecurity = File.GetAccessControl(outputFileName);
                    // isProtected false turns inheritance on, so the file takes the rules of the
                    // folder it was moved into. preserveInheritance is ignored when isProtected is
                    // false.
                    fileSecurity.SetAccessRuleProtection(false, false);
                    File.SetAccessControl(outputFileName, fileSecurity);
                }

                // Moves to the next name on the same channel, after ResetRequest has freed this
                // file's response and stream.
                if (autoDownloadContext.FileList.Count > ++autoDownloadContext.FileListIndex)
                {
                    autoDownloadContext.ResetRequest();
                    autoDownloadContext.Request = new Request("GETFILE", autoDownloadContext.FileList[autoDownloadContext.FileListIndex]);
                    autoDownloadContext.Client.BeginRequest(autoDownloadContext.Request, new AsyncCallback(OnGetFileCallback), autoDownloadContext);
                }
                else
                {
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                    done = true;
                }
            }
            catch
            {
                // Any failure while reading, moving or setting access rules fails the whole task,
                // and the remaining names are not fetched.
                autoDownloadContext.Log(string.Format("GETFILE {0} Failed : {1}", autoDownloadContext.FileList[autoDownloadContext.FileListIndex], autoDownloadContext.Response.ResponseString));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
            }
            finally
            {
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Resolves a remote file name under the output folder and rejects any name that would
        /// leave it. The base is made absolute, with an empty one meaning the current directory,
        /// and given a trailing separator, so a file in 'C:\Out\Enc10' cannot pass as inside
        /// 'C:\Out\Enc1'. With base 'C:\Out\Enc1\', 'cam\a.vrec' gives 'C:\Out\Enc1\cam\a.vrec',
        /// while '..\a.vrec' resolves to 'C:\Out\a.vrec' and throws IOException. The prefix test
        /// ignores case.
        /// </summary>
        internal static string GetOutputFileName(string outputDirectoryName, string fileName)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(outputDirectoryName) ? "." : outputDirectoryName);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(string.Format("Invalid file name '{0}'", fileName));
            }
            return fullPath;
        }

        /// <summary>
        /// Ends the write of one chunk and only then starts the next read, so the shared Buffer is
        /// not refilled while its contents are still being written.
        /// </summary>
        private void OnFileEndWrite(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(OnFileEndWrite), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = CheckAsyncResultContext(result);
            if (autoDownloadContext == null)
            {
                return;
            }

            bool done = false;
            try
            {
                autoDownloadContext.FileStream.EndWrite(result);
                autoDownloadContext.Response.Stream.BeginRead(autoDownloadContext.Buffer, 0, autoDownloadContext.Buffer.Length, new AsyncCallback(OnGetFileStreamCallback), autoDownloadContext);
            }
            catch
            {
                autoDownloadContext.Log(string.Format("GETFILE {0} Failed : {1}", autoDownloadContext.FileList[autoDownloadContext.FileListIndex], autoDownloadContext.Response.ResponseString));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
            }
            finally
            {
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Calls StartNextTask once per task node of each device, but only the first call per
        /// device can start anything. Later calls find that device's first incomplete task already
        /// tracked, so each device runs one task at a time while devices run side by side.
        /// </summary>
        private void StartNextTasks()
        {
            for (int nodeIndex = 0; nodeIndex < treeViewMain.Nodes.Count; nodeIndex++)
            {
                DeviceTreeNode deviceTreeNode = treeViewMain.Nodes[nodeIndex] as DeviceTreeNode;
                if (deviceTreeNode != null)
                {
                    for (int taskIndex = 0; taskIndex < deviceTreeNode.Nodes.Count; taskIndex++)
                    {
                        StartNextTask(deviceTreeNode);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a device's first incomplete task unless it already has a context. The context is
        /// tracked before the DNS lookup begins, so a second call cannot start it twice.
        /// </summary>
        private void StartNextTask(DeviceTreeNode deviceTreeNode)
        {
            DeviceTaskTreeNode deviceTaskTreeNode = GetNextIncompleteTask(deviceTreeNode);
            if (deviceTaskTreeNode != null)
            {
                if (!_autoDownloadContexts.ContainsKey(deviceTaskTreeNode))
                {
                    AutoDownloadContext autoDownloadContext = new AutoDownloadContext(deviceTaskTreeNode);
                    _autoDownloadContexts.Add(deviceTaskTreeNode, autoDownloadContext);
                    Dns.BeginGetHostAddresses(deviceTreeNode.Device.Host, new AsyncCallback(EndGetHostAddresses), autoDownloadContext);
                }
            }
        }

        /// <summary>
        /// Ends the DNS lookup for a new chain. It does its own stale check, because no channel
        /// exists yet and the pending call must be ended with Dns.EndGetHostAddresses. It then
        /// builds the channel and sends GETFILES; an empty address list or any exception fails the
        /// task.
        /// </summary>
        private void EndGetHostAddresses(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCallback(EndGetHostAddresses), new object[] { result });
                return;
            }

            AutoDownloadContext autoDownloadContext = result.AsyncState as AutoDownloadContext;
            if (autoDownloadContext == null)
            {
                return;
            }

            AutoDownloadContext autoDownloadContextTracked;
            // An untracked or replaced context means the task was removed during the lookup.
            if (!_autoDownloadContexts.TryGetValue(autoDownloadContext.DeviceTaskTreeNode, out autoDownloadContextTracked) || autoDownloadContextTracked != autoDownloadContext)
            {
                try
                {
                    Dns.EndGetHostAddresses(result);
                }
                catch { }
                finally
                {
                    autoDownloadContext.Dispose();
                }
                return;
            }

            bool done = false;
            try
            {
                IPAddress[] ipAddresses = Dns.EndGetHostAddresses(result);
                // With no address the task fails, as it does when the lookup throws.
                if (ipAddresses.Length == 0)
                {
                    autoDownloadContext.Log(string.Format("GETFILES Failed : no address for {0}", autoDownloadContext.DeviceTaskTreeNode.Device.Host));
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                    autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                    done = true;
                    return;
                }
                // The configured endpoint URI supplies the scheme and path; only the host, set to
                // the first resolved address, and the port from the device change.
                UriBuilder uriBuilder = new UriBuilder(_channelFactory.Endpoint.Address.Uri);
                uriBuilder.Host = ipAddresses[0].ToString();
                uriBuilder.Port = autoDownloadContext.DeviceTaskTreeNode.Device.Port;
                autoDownloadContext.Client = _channelFactory.CreateChannel(new EndpointAddress(uriBuilder.Uri));
                // GETFILES carries the task range as two 14-digit yyyyMMddHHmmss stamps joined by
                // '|'.
                autoDownloadContext.Request = new Request("GETFILES", string.Format("{0}|{1}", autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Start.ToString("yyyyMMddHHmmss"), autoDownloadContext.DeviceTaskTreeNode.DeviceTask.End.ToString("yyyyMMddHHmmss")));
                autoDownloadContext.Client.BeginRequest(autoDownloadContext.Request, new AsyncCallback(OnGetFilesCallback), autoDownloadContext);
            }
            catch (Exception err)
            {
                autoDownloadContext.Log(string.Format("GETFILES Failed : {0}", err.Message));
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Completed = true;
                autoDownloadContext.DeviceTaskTreeNode.DeviceTask.Success = false;
                done = true;
            }
            finally
            {
                if (done)
                {
                    _autoDownloadContexts.Remove(autoDownloadContext.DeviceTaskTreeNode);
                    UpdateDeviceTaskTreeNode(autoDownloadContext.DeviceTaskTreeNode);
                    StartNextTask(GetParentDeviceTreeNode(autoDownloadContext.DeviceTaskTreeNode));
                    autoDownloadContext.Dispose();
                    SaveConfig();
                }
            }
        }

        /// <summary>
        /// Returns the first child, in tree order, whose task is not Completed. It returns null
        /// when there is no such child or the device node is null.
        /// </summary>
        private DeviceTaskTreeNode GetNextIncompleteTask(DeviceTreeNode deviceTreeNode)
        {
            if (deviceTreeNode != null)
            {
                for (int nodeIndex = 0; nodeIndex < deviceTreeNode.Nodes.Count; nodeIndex++)
                {
                    DeviceTaskTreeNode deviceTaskTreeNode = deviceTreeNode.Nodes[nodeIndex] as DeviceTaskTreeNode;
                    if (deviceTaskTreeNode != null && !deviceTaskTreeNode.DeviceTask.Completed)
                    {
                        return deviceTaskTreeNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Refreshes the node itself and, only when it is the selected node, the buttons and the
        /// detail panel.
        /// </summary>
        private void UpdateDeviceTaskTreeNode(DeviceTaskTreeNode deviceTaskTreeNode)
        {
            if (deviceTaskTreeNode != null)
            {
                deviceTaskTreeNode.Update();

                if (treeViewMain.SelectedNode == deviceTaskTreeNode)
                {
                    UpdateButtonsAndMenus();
                }
            }
        }

        /// <summary>
        /// Updates the current-file labels and progress bar, only for the selected task node and
        /// only while it has a context. The file name and '(n of m)' need a file list with the
        /// index inside it, and the bar also needs a response whose string parses as a size.
        /// </summary>
        private void UpdateDeviceTaskProgress(DeviceTaskTreeNode deviceTaskTreeNode)
        {
            if (deviceTaskTreeNode != null && treeViewMain.SelectedNode == deviceTaskTreeNode)
            {
                AutoDownloadContext autoDownloadContext = null;
                if (_autoDownloadContexts.TryGetValue(deviceTaskTreeNode, out autoDownloadContext))
                {
                    if (autoDownloadContext.FileList != null && autoDownloadContext.FileList.Count > autoDownloadContext.FileListIndex)
                    {
                        labelCurrentFile1.Text = autoDownloadContext.FileList[autoDownloadContext.FileListIndex];
                        labelCurrentFile1.Visible = true;
                        labelCurrentFile2.Text = string.Format("({0} of {1})", autoDownloadContext.FileListIndex + 1, autoDownloadContext.FileList.Count);
                        labelCurrentFile2.Visible = true;
                        labelCurrentFileLabel.Visible = true;
                        if (autoDownloadContext.Response != null)
                        {
                            long fileSize;
                            if (long.TryParse(autoDownloadContext.Response.ResponseString, out fileSize))
                            {
                                // FileBytesRead is a long, so files over 2 GB count on. For
                                // example, 4,194,304 of 16,777,216 bytes gives 25.
                                UpdateProgressPercent(fileSize > 0 ? (int)(autoDownloadContext.FileBytesRead * 100L / fileSize) : 0);
                                progressBarCurrentFile.Visible = true;
                            }
                            else
                            {
                                progressBarCurrentFile.Visible = false;
                            }
                        }
                        else
                        {
                            progressBarCurrentFile.Visible = false;
                        }
                    }
                    else
                    {
                        labelCurrentFileLabel.Visible = false;
                        labelCurrentFile1.Visible = false;
                        labelCurrentFile2.Visible = false;
                        progressBarCurrentFile.Visible = false;
                    }
                }
                else
                {
                    labelCurrentFileLabel.Visible = false;
                    labelCurrentFile1.Visible = false;
                    labelCurrentFile2.Visible = false;
                    progressBarCurrentFile.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets the bar by going one above the target first and then back down to it. When the
        /// target equals Maximum, Maximum is raised by one for the overshoot and then restored.
        /// Example: target 25 with Maximum 100 sets 26, then 25. Target 100 sets Maximum 101, Value
        /// 101 and Maximum 100, then Value 100.
        /// </summary>
        private void UpdateProgressPercent(int value)
        {
            // setting Value to a value greater than Maximum throws exception so set Maximum to value
            if (value == progressBarCurrentFile.Maximum)
            {
                progressBarCurrentFile.Maximum = value + 1;
                progressBarCurrentFile.Value = value + 1;
                progressBarCurrentFile.Maximum = value;
            }
            else
            {
                progressBarCurrentFile.Value = value + 1;
            }
            progressBarCurrentFile.Value = value;
        }

        private delegate void Del_ProcessDirectoryOfVrecFilesToMp4(List<string> inputDirectories);

        /// <summary>
        /// Shows the conversion dialog for the given paths with DownloadFolder as the output, after
        /// re-posting itself to the UI thread when called from the drop worker thread. Owner is set
        /// because ShowDialog is called without an owner argument.
        /// </summary>
        private void ProcessDirectoryOfVrecFilesToMp4(List<string> inputDirectories)
        {
            if(InvokeRequired)
            {
                BeginInvoke(new Del_ProcessDirectoryOfVrecFilesToMp4(ProcessDirectoryOfVrecFilesToMp4), new object[] { inputDirectories });
                return;
            }
            using (FormProcessDirectory formProcessDirectory = new FormProcessDirectory("Converting VREC files", inputDirectories, Properties.Settings.Default.DownloadFolder))
            {
                formProcessDirectory.Owner = this;
                formProcessDirectory.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Accepts a file drop as a copy if its first path exists as a file or folder; the other
        /// paths are not checked here.
        /// </summary>
        private void FormMain2_DragEnter(object sender, DragEventArgs e)
        {
            DragDropEffects effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string path = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                if (Directory.Exists(path) || File.Exists(path))
                {
                    effect = DragDropEffects.Copy;
                }
            }
            e.Effect = effect;
        }

        /// <summary>
        /// Hands the dropped paths to a worker thread, so the drop event returns at once. That
        /// thread stores the first path as LastDirectoryToProcess and calls
        /// ProcessDirectoryOfVrecFilesToMp4, which posts back to the UI thread to show the dialog.
        /// </summary>
        private void FormMain2_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                Thread thread = new Thread(() =>
                {
                    Properties.Settings.Default.LastDirectoryToProcess = files[0];
                    Properties.Settings.Default.Save();

                    List<string> inputs = new List<string>();
                    foreach(string file in files)
                    {
                        inputs.Add(file);
                    }
                    ProcessDirectoryOfVrecFilesToMp4(inputs);
                });
                thread.Start();
            }
        }

        private void toolStripButtonOptions_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }

        /// <summary>
        /// On OK the chosen folder becomes DownloadFolder and is saved; Cancel leaves everything
        /// unchanged. GetDownloadDirectory calls this with null arguments, which the handler never
        /// reads.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtDownloadFolder.Text = folderBrowserDialog.SelectedPath;
                Properties.Settings.Default.DownloadFolder = txtDownloadFolder.Text;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Warns, then opens the same folder picker as Change Output.
        /// </summary>
        private void GetDownloadDirectory()
        {
            MessageBox.Show("Output directory NOT set, please select an output directory", "VBox File Exporter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            buttonBrowse_Click(null, null);
        }

        /// <summary>
        /// Lets the user pick one folder, starting at the last one processed, then stores it and
        /// converts it. This runs on the UI thread, so the conversion dialog opens directly.
        /// </summary>
        private void btnConvertFiles_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = false;
            dialog.SelectedPath = Properties.Settings.Default.LastDirectoryToProcess;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.LastDirectoryToProcess = dialog.SelectedPath;
                Properties.Settings.Default.Save();

                List<string> inputDirectories = new List<string>();
                inputDirectories.Add(dialog.SelectedPath);
                ProcessDirectoryOfVrecFilesToMp4(inputDirectories);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            About();
        }

        /// <summary>
        /// Remembers whether the encoders tab, index 1, is showing, so the next Load reopens it.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowScheduled = tabControl1.SelectedIndex == 1;
            Properties.Settings.Default.Save();
        }
    }
}
