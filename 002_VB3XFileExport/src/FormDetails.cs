using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormDetails : Form
    {
        public FormDetails(string title, string filename)
        {
        }

    }
}
