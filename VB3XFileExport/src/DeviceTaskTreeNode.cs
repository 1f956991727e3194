/*
 * Tree node that shows one device task as its start–end time range, with an icon chosen from the
 * task's state. Setting either property re-runs Update, but later changes inside the same task
 * object need an explicit Update call.
 */
using System.Windows.Forms;

namespace VB3XFileExport
{
    internal class DeviceTaskTreeNode : TreeNode
    {
        private Device _device;
        private DeviceTask _deviceTask;

        public DeviceTaskTreeNode(Device device, DeviceTask deviceTask)
        {
            _device = device;
            _deviceTask = deviceTask;
            Update();
        }

        public Device Device
        {
            get { return _device; }
            set
            {
                _device = value;
                Update();
            }
        }

        public DeviceTask DeviceTask
        {
            get { return _deviceTask; }
            set
            {
                _deviceTask = value;
                Update();
            }
        }

        public void Update()
        {
            Text = string.Format("{0} - {1}", _deviceTask.Start.ToString("dd/MM/yy HH:mm"), _deviceTask.End.ToString("dd/MM/yy HH:mm"));
            // Without a details filename the plain task icon stays. With one, an unfinished task
            // shows in-progress, and a finished task shows complete or errors according to
            // Success.
            var key = "task.png";
            if (!string.IsNullOrEmpty(_deviceTask.DetailsFilename))
            {
                if (_deviceTask.Completed)
                {
                    if (_deviceTask.Success)
                        key = "taskcomplete.png";
                    else
                        key = "taskerrors.png";
                }
                else
                    key = "taskinprogress.png";
            }
            // Only assigns when the key differs, leaving an unchanged icon alone.
            if (this.ImageKey != key)
                this.ImageKey = this.SelectedImageKey = key;
        }
    }
}
