/*
 * Runs the updater's UpgradeSystem against a local update service that serves files, records the
 * messages the updater posts, and can break or corrupt transfers. The constructor registers the
 * updater binary and an installer under the data's URLs along with their hashes. CreateUpgrade
 * passes the same data as base64 JSON, together with host, directory and phase. Each test runs one
 * phase's work through reflection, then checks files in the temp directory and the messages the
 * service recorded. Tests set the installer's exit code in a .exitcode file and read its arguments
 * from a .args file beside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using Install.Updater;
using Xunit;

namespace Garvanex.Tests.Updater
{
    /// <summary>
    /// The upgrade task in phase 2 against the stand-in update service: the package is fetched,
    /// checked and run. The phase's work runs alone, without Process's removal of the boot task and
    /// its progress worker.
    /// </summary>
    public class UpgradeTests : TempDirectory
    {
        private const string Ticket = "ticket-42";
        private const string ServicePath = "api/updater";
        private const string PackagePath = "files/setup.exe";
        private readonly UpdateService.Stub.UpdateService _service = new UpdateService.Stub.UpdateService(OnvifServer.OnvifDeviceTests.FreePort());
        private readonly UpdaterData _data;

        public UpgradeTests()
        {
            // The updater finds itself through the entry assembly, which a test's domain lacks:
            // running its Main once (printing the version) makes it the domain's entry assembly.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(UpdaterData).Assembly.Location, new[] { "-Version" });

            // The installer's bytes are served as the package, so download and hash checks handle
            // a real executable.
            var installer = File.ReadAllBytes(typeof(Installer.Stub.Program).Assembly.Location);
            _data = new UpdaterData
            {
                Id = Ticket,
                RequestUrl = ServicePath,
                UpdaterUrl = "files/Install.Updater.exe",
                UpdaterHash = _service.AddFile("files/Install.Updater.exe", File.ReadAllBytes(typeof(UpdaterData).Assembly.Location)),
                InstallUrl = PackagePath,
                InstallHash = _service.AddFile(PackagePath, installer),
                InstallFilename = "setup.exe",
                Install = true
            };
            // Registers the data under the service path the data's RequestUrl names.
            _service.AddTicket(Ticket, ServicePath, _data);
        }

        /// <summary>
        /// Where the package is saved, named by InstallFilename inside the test's directory.
        /// </summary>
        private string InstallerPath => Path.Combine(Directory, "setup.exe");

        public override void Dispose()
        {
            // The service stops first; the base then deletes the directory.
            _service.Dispose();
            base.Dispose();
            // The installation's progress host (Mono's WCF named-pipe listener) leaves a call waiting
            // for a connection on its pipe after it closes; a connection ends that call, which
            // otherwise aborted Mono when the runner unloaded the tests' domain.
            try
            {
                using var pipe = new System.IO.Pipes.NamedPipeClientStream(".", @"Install.Updater\ProgressNotificationService");
                // Waits at most 100 ms; when no listener remains, the timeout or IO error is
                // ignored.
                pipe.Connect(100);
            }
            catch (Exception e) when (e is TimeoutException || e is IOException)
            {
            }
        }

        private UpgradeSystem CreateUpgrade(int phase = 2)
        {
            // Arguments in the updater's own form; Data must be base64 of the UTF-8 JSON of
            // UpdaterData.
            var upgrade = new UpgradeSystem(new Dictionary<ArgumentType, string>
            {
                [ArgumentType.Host] = _service.BaseUri.ToString(),
                [ArgumentType.Directory] = Directory,
                [ArgumentType.Phase] = phase.ToString(),
                [ArgumentType.Data] = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(_data)))
            });
            // Runs before any phase's work, as Process does.
            upgrade.Initialize();
            return upgrade;
        }

        /// <summary>
        /// The phases' work as Process runs it once initialized.
        /// </summary>
        private static void RunPhase(UpgradeSystem upgrade)
        {
            // ProcessWithProgress is non-public; Invoke wraps anything it throws in
            // TargetInvocationException.
            typeof(UpgradeSystem).GetMethod("ProcessWithProgress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(upgrade, null);
        }

        /// <summary>
        /// Message types in the order the service recorded them.
        /// </summary>
        private List<UpdaterMessageType> MessageTypes => _service.Messages.Select(x => x.MessageType).ToList();

        [Fact]
        public void Upgrade_DownloadsThePackage_RunsTheInstaller_AndReportsItsResult()
        {
            // Exit codes pass through Linux as one byte, so the failure is one below 256.
            File.WriteAllText(InstallerPath + ".exitcode", "112");
            using var upgrade = CreateUpgrade();

            RunPhase(upgrade);

            // The installer must be started quietly in install mode 1.
            Assert.Equal(new[] { "/quiet", "INSTALLMODE=1" }, File.ReadAllLines(InstallerPath + ".args"));
            Assert.Equal(new[] { UpdaterMessageType.NewUpdaterStarted, UpdaterMessageType.DownloadComplete, UpdaterMessageType.InstallationFailed },
                         MessageTypes.Where(x => x != UpdaterMessageType.Installing && x != UpdaterMessageType.Downloading).ToArray());
            // The last message carries the exit code written to .exitcode.
            Assert.Equal(112, _service.Messages.Last().Result);
        }

        [Fact]
        public void UpgradePhase1_FetchesTheNewUpdater_WithItsConfiguration()
        {
            // Phase 1 replaces the updater itself instead of fetching the package.
            using var upgrade = CreateUpgrade(1);

            RunPhase(upgrade);

            var updater = Path.Combine(Directory, "Install.Updater.exe");
            // The fetched updater must match the served bytes exactly, with a .config file written
            // beside it.
            Assert.Equal(File.ReadAllBytes(typeof(UpdaterData).Assembly.Location), File.ReadAllBytes(updater));
            Assert.True(File.Exists(updater + ".config"));
            Assert.Equal(new[] { UpdaterMessageType.UpdatingUpdaterComplete }, MessageTypes.Where(x => x != UpdaterMessageType.UpdatingUpdater).ToArray());
        }

        [Fact]
        public void Upgrade_BrokenTransfer_ResumesWhereItStopped()
        {
            // The package transfer stops once after 5000 bytes.
            _service.BreakNextTransfer(PackagePath, 5000);
            File.WriteAllText(InstallerPath + ".exitcode", "0");
            using var upgrade = CreateUpgrade();

            RunPhase(upgrade);

            // One request from offset 0, then one resuming at 5000 rather than starting over.
            Assert.Equal(new long[] { 0, 5000 }, _service.RangeStarts);
            Assert.Contains(UpdaterMessageType.DownloadComplete, MessageTypes);
            // Exit code 0 makes InstallationComplete the final message.
            Assert.Equal(UpdaterMessageType.InstallationComplete, MessageTypes.Last());
        }

        [Fact]
        public void Upgrade_CorruptedPackage_IsRefusedWithItsErrorCode_AndNotRun()
        {
            _service.CorruptFile(PackagePath);
            using var upgrade = CreateUpgrade();

            RunPhase(upgrade);

            // The refusal is the one Downloading message with a nonzero Result; Single fails on
            // none or several.
            var refusal = _service.Messages.Single(x => x.MessageType == UpdaterMessageType.Downloading && x.Result != 0);
            // unchecked lets this hex literal, above int.MaxValue, become a negative int.
            Assert.Equal(unchecked((int)0x81360063), refusal.Result);
            // No file at the installer's path, so the package was neither kept nor run.
            Assert.False(File.Exists(InstallerPath));
            Assert.DoesNotContain(UpdaterMessageType.DownloadComplete, MessageTypes);
        }

        [Fact]
        public void Progress_IsSentAtMostEveryFiveSeconds_TheLatestWins()
        {
            using var upgrade = CreateUpgrade();
            // Binds the non-public ProgressWorker to this instance by name and runs it; as a
            // background thread it does not keep the process alive.
            new Thread((ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), upgrade, "ProgressWorker")) { IsBackground = true }.Start();

            // Sent at about t=0 s.
            upgrade.ReportProgress(new ProgressMessage { MessageType = UpdaterMessageType.Downloading, ProgressPercentage = 10 });
            Thread.Sleep(1000);
            upgrade.ReportProgress(new ProgressMessage { MessageType = UpdaterMessageType.Downloading, ProgressPercentage = 20 });
            // Replaces 20 before it is sent, so 20 never reaches the service.
            upgrade.ReportProgress(new ProgressMessage { MessageType = UpdaterMessageType.Downloading, ProgressPercentage = 30 });
            Thread.Sleep(2000);
            // At about t=3 s, still within five seconds of the first send, only 10 has gone out.
            Assert.Equal(new int?[] { 10 }, _service.Messages.Select(x => x.Progress));

            Thread.Sleep(3000);
            // By about t=6 s the window has passed and only the latest pending value, 30,
            // followed.
            Assert.Equal(new int?[] { 10, 30 }, _service.Messages.Select(x => x.Progress));
        }
    }
}
