/*
 * Answers a single Request operation with two commands. GETFILES lists the names of the .vrec
 * files in the folder whose times fall within a range. GETFILE streams one of them. One instance
 * serves concurrent calls and shares only the read-only folder path. Every error comes back as an
 * unsuccessful Response rather than a fault.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;

namespace VB3XRecorderService
{
    /// <summary>
    /// Serves the .vrec files already in the recordings folder; the capture device that writes them is not driven here.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RecorderService : IVB3XRecorderService
    {
        private const string Extension = ".vrec";
        private const string TimeFormat = "yyyyMMddHHmmss";

        private readonly string _recordingsFolder;

        public RecorderService(string recordingsFolder)
        {
            _recordingsFolder = recordingsFolder;
        }

        public Response Request(Request request)
        {
            // A null request or command becomes an empty string, which falls to the "Unknown
            // command" branch, so request is never dereferenced.
            string command = request?.Command ?? string.Empty;
            try
            {
                switch (command)
                {
                    case "GETFILES":
                        return GetFiles(request.Args);
                    case "GETFILE":
                        return GetFile(request.Args);
                    default:
                        return new Response(false, string.Format("Unknown command '{0}'", command));
                }
            }
            catch (Exception ex)
            {
                // The message names the command that failed, for example "GETFILE failed: ...".
                return new Response(false, string.Format("{0} failed: {1}", command, ex.Message));
            }
        }

        /// <summary>
        /// Args is "start|end" in yyyyMMddHHmmss; a file's last-write time, truncated to whole
        /// seconds, must lie within both bounds inclusive.
        /// </summary>
        private Response GetFiles(string args)
        {
            // Null or empty args give one part and are rejected. "a|b|c" gives three parts and is
            // rejected too.
            string[] parts = (args ?? string.Empty).Split('|');
            DateTime start, end;
            if (parts.Length != 2
                || !DateTime.TryParseExact(parts[0], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                || !DateTime.TryParseExact(parts[1], TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
            {
                return new Response(false, string.Format("Invalid GETFILES arguments '{0}', expected {1}|{1}", args, TimeFormat));
            }

            // Only the top folder is listed. Times are local last-write times. Ties in time are
            // broken by ordinal name, so the order is stable.
            var files = Directory.EnumerateFiles(_recordingsFolder)
                .Where(path => path.EndsWith(Extension, StringComparison.OrdinalIgnoreCase))
                .Select(path => new { Name = Path.GetFileName(path), Time = TruncateToSeconds(File.GetLastWriteTime(path)) })
                .Where(file => file.Time >= start && file.Time <= end)
                .OrderBy(file => file.Time)
                .ThenBy(file => file.Name, StringComparer.Ordinal)
                .Select(file => file.Name)
                .ToList();

            // The names are joined with "|" and encoded with the platform's default encoding. An
            // empty match gives zero bytes and the message "0".
            byte[] bytes = Encoding.Default.GetBytes(string.Join("|", files));
            return new Response(true, files.Count.ToString(CultureInfo.InvariantCulture), new MemoryStream(bytes));
        }

        private Response GetFile(string name)
        {
            // The name is validated before it is combined with the folder, so only a file directly
            // inside that folder can be opened.
            if (!IsPlainRecordingName(name) || !File.Exists(Path.Combine(_recordingsFolder, name)))
            {
                return new Response(false, string.Format("Unknown recording '{0}'", name));
            }
            // The open stream goes out with the Response, and the message carries its length in
            // bytes. FileShare.Read lets other readers open the file at the same time.
            var stream = new FileStream(Path.Combine(_recordingsFolder, name), FileMode.Open, FileAccess.Read, FileShare.Read);
            return new Response(true, stream.Length.ToString(CultureInfo.InvariantCulture), stream);
        }

        /// <summary>
        /// Both separators are refused on every platform, so a Windows path is no file name on Mono either.
        /// </summary>
        private static bool IsPlainRecordingName(string name)
        {
            // The invalid-character set depends on the platform. The extension test makes the name
            // end in .vrec.
            return !string.IsNullOrEmpty(name)
                && name.IndexOf('/') < 0
                && name.IndexOf('\\') < 0
                && !name.Contains("..")
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && !Path.IsPathRooted(name)
                && name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime TruncateToSeconds(DateTime time)
        {
            // For example, 12:00:00.750 becomes 12:00:00 with the same Kind. A file written during
            // the end bound's second therefore still matches.
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }
    }
}
