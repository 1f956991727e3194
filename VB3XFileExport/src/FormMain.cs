using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VB3XRecorderService;

namespace VB3XFileExport
{
    /// <summary>
    /// An encoder's own download window: lists the recordings it holds between From and To and
    /// downloads the chosen ones at once, without making a task.
    /// </summary>
    public partial class FormMain : Form
    {
        private Device _device;
        /// <summary>
        /// Set when the window closes; the download loop stops before the next file.
        /// </summary>
        private volatile bool _closing = false;

        public FormMain(Device device)
        {
            InitializeComponent();

            _device = device;
            labelDeviceName.Text = device.Name;
            labelDeviceHost.Text = device.Host;
            labelDevicePort.Text = device.Port.ToString();
            dateTimePickerFrom.Value = DateTime.Today;
            dateTimePickerTo.Value = DateTime.Today.AddDays(1);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            _closing = true;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // The pickers show minutes only, so the range covers the whole of both minutes.
            string args = string.Format("{0}|{1}", dateTimePickerFrom.Value.ToString("yyyyMMddHHmm00"), dateTimePickerTo.Value.ToString("yyyyMMddHHmm59"));
            listBoxFiles.Items.Clear();
            labelStatus.Text = "Finding...";
            Run(client =>
            {
                using (Response response = client.EndRequest(client.BeginRequest(new Request("GETFILES", args), null, null)))
                {
                    if (!response.Success)
                    {
                        ShowStatus(string.Format("Find failed : {0}", response.ResponseString));
                        return;
                    }
                    MemoryStream memoryStream = new MemoryStream();
                    response.Stream.CopyTo(memoryStream);
                    // The names are '|'-joined in the system's default code page, as OnGetFilesStreamCallback reads them.
                    string[] fileList = Encoding.Default.GetString(memoryStream.ToArray()).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    Post(() =>
                    {
                        listBoxFiles.Items.AddRange(fileList);
                        labelStatus.Text = fileList.Length == 0 ? "No recordings found" : string.Format("{0} recordings found", fileList.Length);
                    });
                }
            });
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            if (listBoxFiles.SelectedItems.Count == 0)
            {
                labelStatus.Text = "No recordings selected";
                return;
            }
            List<string> fileList = listBoxFiles.SelectedItems.Cast<string>().ToList();
            string outputDirectoryName = Path.Combine(Properties.Settings.Default.DownloadFolder, _device.Name);
            listBoxResults.Items.Clear();
            labelStatus.Text = "Downloading...";
            Run(client =>
            {
                for (int fileListIndex = 0; fileListIndex < fileList.Count && !_closing; fileListIndex++)
                {
                    string fileName = fileList[fileListIndex];
                    string current = string.Format("{0} ({1} of {2})", fileName, fileListIndex + 1, fileList.Count);
                    Post(() =>
                    {
                        labelCurrentFile.Text = current;
                        progressBarCurrentFile.Value = 0;
                    });
                    string outcome;
                    try
                    {
                        outcome = DownloadFile(client, outputDirectoryName, fileName);
                    }
                    catch (Exception err)
                    {
                        outcome = string.Format("failed : {0}", err.GetBaseException().Message);
                    }
                    Post(() => listBoxResults.Items.Add(string.Format("{0} {1}", fileName, outcome)));
                }
                Post(() =>
                {
                    labelCurrentFile.Text = string.Empty;
                    labelStatus.Text = "Download finished";
                });
            });
        }

        /// <summary>
        /// Fetches one file with GETFILE under FormMain2's rules: a local copy of the remote size is
        /// skipped, and the file is written to a temp name and moved into place once whole.
        /// </summary>
        private string DownloadFile(IVB3XRecorderServiceAsync client, string outputDirectoryName, string fileName)
        {
            // Throws for a name that leads outside the folder, before anything is requested.
            string outputFileName = FormMain2.GetOutputFileName(outputDirectoryName, fileName);
            using (Response response = client.EndRequest(client.BeginRequest(new Request("GETFILE", fileName), null, null)))
            {
                if (!response.Success)
                {
                    return string.Format("failed : {0}", response.ResponseString);
                }
                long fileSize;
                bool sizeKnown = long.TryParse(response.ResponseString, out fileSize);
                FileInfo outputFile = new FileInfo(outputFileName);
                if (sizeKnown && outputFile.Exists && outputFile.Length == fileSize)
                {
                    return "skipped, already exists";
                }

                string tempFileName = Path.Combine(Program.TempDataFolder, Guid.NewGuid().ToString());
                try
                {
                    using (FileStream fileStream = new FileStream(tempFileName, FileMode.Create))
                    {
                        byte[] buffer = new byte[8 * 1024];
                        long fileBytesRead = 0;
                        int bytesRead, percent = 0;
                        while ((bytesRead = response.Stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fileStream.Write(buffer, 0, bytesRead);
                            fileBytesRead += bytesRead;
                            int newPercent = sizeKnown && fileSize > 0 ? (int)Math.Min(100, fileBytesRead * 100 / fileSize) : 0;
                            if (newPercent != percent)
                            {
                                percent = newPercent;
                                Post(() => progressBarCurrentFile.Value = newPercent);
                            }
                        }
                    }
                    Directory.CreateDirectory(outputDirectoryName);
                    // File.Move fails when the destination exists, so an older copy goes first.
                    if (File.Exists(outputFileName))
                    {
                        File.Delete(outputFileName);
                    }
                    File.Move(tempFileName, outputFileName);
                    return "downloaded";
                }
                finally
                {
                    if (File.Exists(tempFileName))
                    {
                        File.Delete(tempFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Runs work on a background thread with a client for this encoder, made as FormMain2 does:
        /// the configured endpoint with the host's first address and the encoder's port. Mono's
        /// channel holds one call at a time, so work makes its calls one after another.
        /// </summary>
        private void Run(Action<IVB3XRecorderServiceAsync> work)
        {
            buttonFind.Enabled = buttonDownload.Enabled = false;
            Thread thread = new Thread(() =>
            {
                ChannelFactory<IVB3XRecorderServiceAsync> channelFactory = null;
                try
                {
                    channelFactory = new ChannelFactory<IVB3XRecorderServiceAsync>("IVB3XRecorderServiceAsyncEndPoint");
                    IPAddress[] ipAddresses = Dns.GetHostAddresses(_device.Host);
                    if (ipAddresses.Length == 0)
                    {
                        throw new IOException(string.Format("No address found for '{0}'", _device.Host));
                    }
                    UriBuilder uriBuilder = new UriBuilder(channelFactory.Endpoint.Address.Uri);
                    uriBuilder.Host = ipAddresses[0].ToString();
                    uriBuilder.Port = _device.Port;
                    work(channelFactory.CreateChannel(new EndpointAddress(uriBuilder.Uri)));
                }
                catch (Exception err)
                {
                    // Mono wraps the cause, e.g. "System error." around "Connection refused".
                    ShowStatus(string.Format("Failed : {0}", err.GetBaseException().Message));
                }
                finally
                {
                    if (channelFactory != null)
                    {
                        channelFactory.Abort();
                    }
                    Post(() => buttonFind.Enabled = buttonDownload.Enabled = true);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void ShowStatus(string text)
        {
            Post(() => labelStatus.Text = text);
        }

        /// <summary>
        /// Runs action on the UI thread; once the window is gone there is nothing to update.
        /// </summary>
        private void Post(MethodInvoker action)
        {
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
