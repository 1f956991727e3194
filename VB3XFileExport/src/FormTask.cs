using System;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormTask : Form
    {
        public FormTask()
        {
            InitializeComponent();
            DateTime end = ToMinute(DateTime.Now);
            dateTimePickerEnd.Value = end;
            dateTimePickerStart.Value = end.AddHours(-1);
        }

        public DeviceTask DeviceTask { get; private set; }

        // The pickers show no seconds, so none may hide in the values either. The kind is left
        // unspecified so that every time is saved alike in config.xml.
        private static DateTime ToMinute(DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DateTime start = ToMinute(dateTimePickerStart.Value);
            DateTime end = ToMinute(dateTimePickerEnd.Value);
            if (end <= start)
            {
                MessageBox.Show(this, "The end must be after the start.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DeviceTask = new DeviceTask { Start = start, End = end };
            DialogResult = DialogResult.OK;
        }
    }
}
