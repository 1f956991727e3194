/*
 * Shows a text file's whole contents, read at construction, in a read-only box titled by the
 * caller.
 */
using System.IO;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormDetails : Form
    {
        public FormDetails(string title, string filename)
        {
            InitializeComponent();
            Text = title;
            textBoxDetails.Text = File.ReadAllText(filename);
        }
    }
}
