/*
 * Tree node labelled with a device's name and a fixed device icon; assigning Device, including
 * from the constructor, refreshes both through Update.
 */
using System.Windows.Forms;

namespace VB3XFileExport
{
    internal class DeviceTreeNode : TreeNode
    {
        private Device _device;

        public DeviceTreeNode(Device device)
        {
            Device = device;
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

        public void Update()
        {
            Text = _device.Name;
            ImageKey = SelectedImageKey = "device.png";
        }
    }
}
