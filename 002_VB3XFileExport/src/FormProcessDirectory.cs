using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormProcessDirectory : Form
    {
        public FormProcessDirectory(string title, List<string> inputs, string outputFolder)
        {
        }

    }
}
