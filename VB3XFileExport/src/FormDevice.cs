/*
 * Dialog that collects a new encoder's name, host and port. On OK it checks them against the
 * existing devices and only then publishes the result through Device and closes. Device stays null
 * when the dialog is cancelled, so callers read it only after an OK result.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormDevice : Form
    {
        private Devices _devices;

        public FormDevice(Devices devices)
        {
            InitializeComponent();
            _devices = devices;
        }

        public Device Device { get; private set; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            string host = textBoxHost.Text.Trim();
            string error = null;
            // Both values are trimmed first, so whitespace-only entries count as empty.
            if (name.Length == 0 || host.Length == 0)
            {
                error = "Please enter the encoder's name and host.";
            }
            // The name is the encoder's download folder, so names differing only in case would share it.
            else if (_devices.Any(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                error = string.Format("An encoder named \"{0}\" already exists.", name);
            }
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the dialog open, since buttonOK has
                // no DialogResult of its own.
                return;
            }

            // The port control's bounds of 1 to 65535 keep the decimal-to-int cast in range.
            Device = new Device { Name = name, Host = host, Port = (int)numericUpDownPort.Value };
            DialogResult = DialogResult.OK;
        }
    }
}
