/*
 * Dialog that shows a download folder, lets the user replace it through a folder browser, and
 * hands the text box contents back through DownloadFolder.
 */
using System;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormOptions : Form
    {
        public FormOptions(string downloadFolder)
        {
            InitializeComponent();
            textBoxDownloadFolder.Text = downloadFolder;
            // Starts the browser at the current folder, so it opens there.
            folderBrowserDialog.SelectedPath = downloadFolder;
        }

        public string DownloadFolder
        {
            get { return textBoxDownloadFolder.Text; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxDownloadFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
