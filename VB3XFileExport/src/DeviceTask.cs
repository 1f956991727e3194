using System;

namespace VB3XFileExport
{
    /// <summary>
    /// Downloads an encoder's recordings between Start and End. Success starts true, and a failed
    /// step clears it.
    /// </summary>
    public class DeviceTask
    {
        public DeviceTask()
        {
            Success = true;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool Completed { get; set; }
        public bool Success { get; set; }
        public string DetailsFilename { get; set; }
    }
}
