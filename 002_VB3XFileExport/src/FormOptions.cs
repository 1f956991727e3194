using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormOptions : Form
    {
        public FormOptions(string downloadFolder)
        {
        }
        public string DownloadFolder { get; private set; }
    }
}
