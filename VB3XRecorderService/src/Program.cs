/*
 * Reads an optional port and recordings folder, then creates the folder. It hosts one shared
 * RecorderService in a ServiceHost whose endpoints come from configuration, optionally moved to
 * the given port. It then waits for Ctrl+C and closes the host. Exit codes: 0 after a normal stop,
 * 2 for a bad port, 1 if hosting throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace VB3XRecorderService
{
    static class Program
    {
        /// <summary>
        /// Usage: VB3XRecorderService.exe [port] [recordingsFolder]
        /// </summary>
        static int Main(string[] args)
        {
            int port = 0;
            // NumberStyles.None rejects signs and spaces, so "+80" or " 80" are invalid. A port of
            // 0 means the configured ports are kept.
            if (args.Length > 0 && (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("Invalid port '{0}'. Usage: VB3XRecorderService.exe [port] [recordingsFolder]", args[0]);
                return 2;
            }
            // A relative folder is resolved against the current directory.
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : Properties.Settings.Default.RecordingsFolder);
            Directory.CreateDirectory(folder);

            using (var stop = new ManualResetEvent(false))
            {
                ConsoleCancelEventHandler onCancel = (sender, e) =>
                {
                    // Cancelling the event keeps the process alive, so the code after WaitOne can
                    // close the host.
                    e.Cancel = true;
                    stop.Set();
                };
                Console.CancelKeyPress += onCancel;

                var host = new ServiceHost(new RecorderService(folder));
                try
                {
                    if (port > 0)
                    {
                        foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                        {
                            var uri = new UriBuilder(endpoint.Address.Uri) { Port = port }.Uri;
                            endpoint.Address = new EndpointAddress(uri, endpoint.Address.Identity, endpoint.Address.Headers);
                            // Mono fixes ListenUri from the configured address, so it is set as well.
                            endpoint.ListenUri = uri;
                        }
                    }
                    host.Open();

                    foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    {
                        Console.WriteLine("Listening on {0}", endpoint.ListenUri);
                    }
                    Console.WriteLine("Recordings folder {0}", folder);
                    Console.WriteLine("Press Ctrl+C to stop.");

                    stop.WaitOne();

                    Console.WriteLine("Stopping.");
                    host.Close();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    // Abort rather than Close, since the host may be faulted or may never have
                    // opened.
                    host.Abort();
                    return 1;
                }
                finally
                {
                    // Unhooked before the event is disposed, so a later Ctrl+C cannot set a
                    // disposed event.
                    Console.CancelKeyPress -= onCancel;
                }
            }
            return 0;
        }
    }
}
