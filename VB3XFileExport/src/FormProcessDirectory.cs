/*
 * Starts a background thread when the form is shown. The thread finds the .vrec inputs, runs
 * ffmpeg on each one in turn, and posts every step back to the UI thread with BeginInvoke. The
 * Show* methods and Finish run only on the UI thread. Row i of the list always stands for
 * files[i]. If the user closes the form early, FormClosing keeps the window open and raises
 * _cancelled. The worker then stops after the current file, and Finish closes the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VB3XFileExport
{
    /// <summary>
    /// Converts the .vrec recordings among its inputs (files, or folders searched with their
    /// subfolders) into .mp4 files in the output folder, copying the streams with ffmpeg.
    /// </summary>
    public partial class FormProcessDirectory : Form
    {
        /// <summary>
        /// Each entry is a file or a folder. The worker thread reads the list as it was passed in,
        /// without copying it.
        /// </summary>
        private readonly List<string> _inputs;
        private readonly string _outputFolder;
        // Set by the worker (through BeginInvoke) once it posts nothing more.
        private bool _finished;
        /// <summary>
        /// Set on the UI thread when the user closes the form during a run, so Finish can close the
        /// form itself once the worker is done.
        /// </summary>
        private bool _closeWhenFinished;
        /// <summary>
        /// Volatile because the UI thread writes it while the worker reads it in the loop condition
        /// before each file.
        /// </summary>
        private volatile bool _cancelled;

        public FormProcessDirectory(string title, List<string> inputs, string outputFolder)
        {
            InitializeComponent();
            Text = title;
            _inputs = inputs;
            _outputFolder = outputFolder;
        }

        private void FormProcessDirectory_Shown(object sender, EventArgs e)
        {
            // Started from Shown rather than the constructor so the window handle exists before
            // the worker's first BeginInvoke call, which needs that handle.
            Thread thread = new Thread(ConvertAll);
            // A background thread does not keep the process alive once the application exits.
            thread.IsBackground = true;
            thread.Start();
        }

        private void FormProcessDirectory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After Finish has set _finished, the close goes through normally.
            if (!_finished)
            {
                // The worker still posts to this form: stop it after the current file, then close.
                e.Cancel = true;
                _cancelled = true;
                _closeWhenFinished = true;
                // Cancelling the close keeps the handle alive for the posts still to come from the
                // worker.
                labelStatus.Text = "Stopping after the current file...";
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so during a run this only asks the worker to stop.
            Close();
        }

        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        private void ConvertAll()
        {
            // Every path out of this method posts Finish. Without Finish, _finished would stay
            // false and FormClosing would refuse every close.
            if (!Directory.Exists(_outputFolder))
            {
                BeginInvoke(new Action(() => Finish("Output folder not found: " + _outputFolder)));
                return;
            }
            List<string> files;
            try
            {
                files = FindVrecFiles();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                BeginInvoke(new Action(() => Finish(ex.Message)));
                return;
            }
            // BeginInvoke calls run on the UI thread in the order they were posted, so the rows
            // exist before ShowConverting and ShowOutcome index them.
            BeginInvoke(new Action(() => ShowFiles(files)));
            int failed = 0;
            // _cancelled is checked only between files, so a stop request waits for the running
            // ffmpeg to end.
            for (int i = 0; i < files.Count && !_cancelled; i++)
            {
                // A per-iteration copy, because the lambda runs later on the UI thread, when i may
                // already have moved on.
                int index = i;
                BeginInvoke(new Action(() => ShowConverting(index)));
                string error = Convert(files[i]);
                if (error != null)
                {
                    failed++;
                }
                // error is a new local on each pass, so every posted lambda keeps its own outcome.
                BeginInvoke(new Action(() => ShowOutcome(index, error == null ? "converted" : "failed: " + error)));
            }
            // For example, 5 files with 2 failures gives "Done: 3 converted, 2 failed." A stopped
            // run shows "Stopped." instead.
            string summary = files.Count == 0 ? "No .vrec files found."
                : string.Format("Done: {0} converted, {1} failed.", files.Count - failed, failed);
            BeginInvoke(new Action(() => Finish(_cancelled ? "Stopped." : summary)));
        }

        private List<string> FindVrecFiles()
        {
            List<string> files = new List<string>();
            foreach (string input in _inputs)
            {
                if (Directory.Exists(input))
                {
                    // Folders are searched with all their subfolders, and each folder's matches
                    // are sorted by full path. Inputs keep their given order, so a file that is
                    // reached twice is converted twice.
                    files.AddRange(Directory.GetFiles(input, "*", SearchOption.AllDirectories).Where(IsVrec).OrderBy(f => f));
                }
                else if (File.Exists(input) && IsVrec(input))
                {
                    files.Add(input);
                }
            }
            return files;
        }

        private static bool IsVrec(string path)
        {
            return string.Equals(Path.GetExtension(path), ".vrec", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gives null on success, else why it failed (ffmpeg's last error line).
        /// </summary>
        private string Convert(string input)
        {
            // Inputs with the same file name in different folders map to the same .mp4, and -y
            // overwrites the earlier output.
            string output = Path.Combine(_outputFolder, Path.GetFileNameWithoutExtension(input) + ".mp4");
            // -c copy copies the streams without re-encoding. -nostdin stops ffmpeg reading the
            // console, and -loglevel error limits stderr to error lines.
            ProcessStartInfo startInfo = new ProcessStartInfo(FfmpegPath(),
                string.Format("-hide_banner -nostdin -loglevel error -y -i \"{0}\" -c copy \"{1}\"", input, output));
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardError = true;
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    // Read all of stderr before waiting, so a full pipe cannot block ffmpeg.
                    string[] lines = process.StandardError.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                    {
                        return null;
                    }
                    // On a non-zero exit, the last non-empty stderr line is returned. If stderr
                    // was empty, the result is, for example, "ffmpeg exit code 1".
                    return lines.Length > 0 ? lines[lines.Length - 1] : "ffmpeg exit code " + process.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Raised when the executable cannot be started, for example when no ffmpeg is
                // found.
                return "cannot run ffmpeg: " + ex.Message;
            }
        }

        private static string FfmpegPath()
        {
            string local = Path.Combine(Application.StartupPath, "ffmpeg.exe");
            // A bare "ffmpeg" is looked up on the PATH when the process starts.
            return File.Exists(local) ? local : "ffmpeg";
        }

        private void ShowFiles(List<string> files)
        {
            foreach (string file in files)
            {
                listViewFiles.Items.Add(new ListViewItem(new[] { file, "waiting" }));
            }
            // Kept at least 1. ShowOutcome sets Value to at most files.Count, so it stays in
            // range.
            progressBarTotal.Maximum = Math.Max(files.Count, 1);
        }

        private void ShowConverting(int index)
        {
            listViewFiles.Items[index].SubItems[1].Text = "converting...";
            // For example, index 0 of 4 rows shows "Converting 1 of 4: name.vrec".
            labelStatus.Text = string.Format("Converting {0} of {1}: {2}", index + 1, listViewFiles.Items.Count, Path.GetFileName(listViewFiles.Items[index].Text));
        }

        private void ShowOutcome(int index, string outcome)
        {
            listViewFiles.Items[index].SubItems[1].Text = outcome;
            // Counts finished files, failed ones included.
            progressBarTotal.Value = index + 1;
        }

        private void Finish(string status)
        {
            _finished = true;
            labelStatus.Text = status;
            if (_closeWhenFinished)
            {
                // This close now passes FormClosing because _finished was set above.
                Close();
            }
        }
    }
}
