using System.Collections.Generic;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormTask : Form
    {
        public FormTask()
        {
        }
        public DeviceTask DeviceTask { get; private set; }
    }
}
