using System.Collections.Generic;

namespace VB3XFileExport
{
    /// <summary>
    /// A remote encoder running the recorder service; its Name is also its download folder.
    /// </summary>
    public class Device
    {
        public Device()
        {
            DeviceTasks = new List<DeviceTask>();
        }

        public string Name { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public List<DeviceTask> DeviceTasks { get; set; }
    }
}
