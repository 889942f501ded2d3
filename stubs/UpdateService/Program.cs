// Stand-in for the update web service the updater (008) talks to, as a program: it serves one upgrade and prints what the updater tells it.
using System;
using System.IO;
using System.Threading;
using Install.Updater;

namespace UpdateService.Stub
{
    /// <summary>
    /// <c>UpdateService.Stub.exe port updater package ticket [damaged]</c>: serves the updater and
    /// the package files on the loopback address at the port, knows the ticket, prints the
    /// <c>-Host</c> and <c>-Data</c> values of the upgrade, then each message the updater sends,
    /// until it is stopped (Ctrl+C). With <c>damaged</c> the package is served with a byte changed.
    /// </summary>
    public static class Program
    {
        private const string ServicePath = "api/updater";

        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("Usage: UpdateService.Stub.exe port updater package ticket [damaged]");
                return 1;
            }

            using var service = new UpdateService(int.Parse(args[0]));
            var updaterUrl = "files/" + Path.GetFileName(args[1]);
            var packageUrl = "files/" + Path.GetFileName(args[2]);
            var data = new UpdaterData
            {
                Id = args[3],
                RequestUrl = ServicePath,
                UpdaterUrl = updaterUrl,
                UpdaterHash = service.AddFile(updaterUrl, File.ReadAllBytes(args[1])),
                InstallUrl = packageUrl,
                InstallHash = service.AddFile(packageUrl, File.ReadAllBytes(args[2])),
                InstallFilename = Path.GetFileName(args[2]),
                Install = true
            };
            service.AddTicket(data.Id, ServicePath, data);
            if (args.Length > 4 && args[4] == "damaged")
                service.CorruptFile(packageUrl);

            service.MessageReceived += x => Console.WriteLine($"{x.MessageType} result 0x{x.Result.GetValueOrDefault():X8} progress {x.Progress} {x.MessageText}");
            Console.WriteLine("-Host " + service.BaseUri);
            Console.WriteLine("-Data " + Protocol.SerializeJsonToBase64(data));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
