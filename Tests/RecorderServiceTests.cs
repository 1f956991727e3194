/*
 * Calls the recorder service directly, without hosting, on a fresh temporary folder per test that
 * Dispose removes along with everything in it. Files are written with chosen last write times.
 * This lets GETFILES be checked by time range, GETFILE by size and bytes, and refused requests by
 * their exact message. The service assembly is reached through an extern alias, so its types are
 * named apart from the other references.
 */
extern alias service;

using System;
using System.IO;
using System.Text;
using service::VB3XRecorderService;
using Xunit;

namespace VB3X.Tests
{
    public class RecorderServiceTests : IDisposable
    {
        /// <summary>
        /// The root holds the recordings folder, so a file can sit one level above it for the path
        /// tests.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "vb3x-rec-" + Guid.NewGuid().ToString("N"));
        private readonly string _folder;

        public RecorderServiceTests()
        {
            _folder = Path.Combine(_root, "recordings");
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private void Write(string path, DateTime lastWrite, byte[] bytes = null)
        {
            // A single byte is enough when only a file's name and time matter.
            File.WriteAllBytes(path, bytes ?? new byte[] { 1 });
            File.SetLastWriteTime(path, lastWrite);
        }

        private static byte[] ReadAll(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }

        [Fact]
        public void GetFilesListsRecordingsWithinInclusiveRangeByTime()
        {
            var start = new DateTime(2026, 3, 1, 10, 0, 0);
            var end = new DateTime(2026, 3, 1, 12, 0, 0);
            Write(Path.Combine(_folder, "before.vrec"), start.AddSeconds(-1));
            Write(Path.Combine(_folder, "last.vrec"), end);
            Write(Path.Combine(_folder, "first.vrec"), start);
            Write(Path.Combine(_folder, "middle.vrec"), start.AddHours(1));
            Write(Path.Combine(_folder, "middle.txt"), start.AddHours(1));
            Write(Path.Combine(_folder, "after.vrec"), end.AddSeconds(1));
            var service = new RecorderService(_folder);

            // GETFILES takes start and end as yyyyMMddHHmmss joined by "|". The count comes back
            // as the response string and the names as "|"-joined text in the stream, ordered by
            // time rather than by name.
            using (Response response = service.Request(new Request("GETFILES", "20260301100000|20260301120000")))
            {
                Assert.True(response.Success);
                Assert.Equal("3", response.ResponseString);
                // before and after sit one second outside the range and are left out, first and
                // last sit exactly on its ends and are kept, and middle.txt is skipped for its
                // extension.
                Assert.Equal("first.vrec|middle.vrec|last.vrec", Encoding.Default.GetString(ReadAll(response.Stream)));
            }
            using (Response response = service.Request(new Request("GETFILES", "20250101000000|20250102000000")))
            {
                Assert.True(response.Success);
                Assert.Equal("0", response.ResponseString);
                Assert.Empty(ReadAll(response.Stream));
            }
            // A range not in the two-part digit form is refused.
            using (Response response = service.Request(new Request("GETFILES", "2026-03-01")))
            {
                Assert.False(response.Success);
            }
        }

        [Fact]
        public void GetFileReturnsSizeAndBytes()
        {
            var bytes = new byte[300000];
            new Random(1).NextBytes(bytes);
            Write(Path.Combine(_folder, "cam.vrec"), DateTime.Now, bytes);

            using (Response response = new RecorderService(_folder).Request(new Request("GETFILE", "cam.vrec")))
            {
                Assert.True(response.Success);
                Assert.Equal("300000", response.ResponseString);
                Assert.Equal(bytes, ReadAll(response.Stream));
            }
        }

        [Theory]
        [InlineData("GETFILE", "..\\x.vrec", "Unknown recording '..\\x.vrec'")]
        [InlineData("GETFILE", "../x.vrec", "Unknown recording '../x.vrec'")]
        [InlineData("GETFILE", "note.txt", "Unknown recording 'note.txt'")]
        [InlineData("GETFILE", "missing.vrec", "Unknown recording 'missing.vrec'")]
        [InlineData("DELETE", "x.vrec", "Unknown command 'DELETE'")]
        public void RefusesOtherRequests(string command, string args, string message)
        {
            // x.vrec really exists one level above the recordings folder, so both path cases
            // refuse a file that is present, and note.txt exists but is not a recording.
            Write(Path.Combine(_root, "x.vrec"), DateTime.Now);
            Write(Path.Combine(_folder, "note.txt"), DateTime.Now);

            using (Response response = new RecorderService(_folder).Request(new Request(command, args)))
            {
                Assert.False(response.Success);
                Assert.Equal(message, response.ResponseString);
            }
        }
    }
}
