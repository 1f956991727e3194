using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormDevice : Form
    {
        public FormDevice(Devices devices)
        {
        }
        public Device Device { get; private set; }
    }
}
