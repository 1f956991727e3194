using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
        }

    }
}
