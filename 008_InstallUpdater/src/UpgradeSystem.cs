/*
 * Runs one phase of an installer update and hands the next phase to a later run of the executable.
 * Settings come either from a protected job string or from separate command-line arguments, with
 * the updater data possibly read from stdin, and are checked before any work starts. Depending on
 * the phase, it replaces its own executable, downloads and hash-checks an installation package, or
 * runs the installer quietly, reporting each step to a server through signed GET requests keyed by
 * the ticket id. A Cancel reply from the server stops the work. Progress goes through
 * ReportProgress into a single latest-message slot that a background thread forwards at least five
 * seconds apart. Process then turns the chosen ActionKind flags into a boot-time scheduled task, a
 * server reboot or a relaunch, each carrying a job for the next phase.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.Json;
using System.Threading;
using Garvanex.Infrastructure.CommandLine;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Services;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Web;
using Microsoft.Win32.TaskScheduler;

namespace Install.Updater
{
    internal sealed class UpgradeSystem : IDisposable
    {
        /// <summary>
        /// Fixed task name used both to register the boot task and to find and delete it, so a
        /// later run can remove the task an earlier run scheduled.
        /// </summary>
        private const string RunUpdaterTaskName = "{77162173-8D8F-4575-879C-22F79E82F572}";
        private const string RunUpdaterTaskDescription = "VMS installation task";

        /// <summary>
        /// Parsed command-line arguments, only read here; the dictionary built for a relaunch in
        /// FinalizeActions is a separate one.
        /// </summary>
        private readonly Dictionary<ArgumentType, string> _arguments;
        /// <summary>
        /// Flags decided during the run and carried out by FinalizeActions after processing ends;
        /// if nothing sets them they stay None and no follow-up happens.
        /// </summary>
        private ActionKind _action;
        private Uri? _baseUri;
        private string? _directory;
        private bool _disposed;
        /// <summary>
        /// Base64 text of the updater data JSON, passed unchanged into the next job so a later
        /// phase can rebuild _updaterData from it.
        /// </summary>
        private string? _encodedData;
        private string? _host;
        private string? _sessionId;
        /// <summary>
        /// Cancelled by Dispose or when the server answers a progress report with Cancel; its token
        /// is passed to every request and download.
        /// </summary>
        private readonly CancellationTokenSource _cts = new();
        private readonly TimeSpan _notificationInterval = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Wakes the progress thread when a new message is stored or on dispose; being auto-reset,
        /// each Set releases a single wait.
        /// </summary>
        private readonly AutoResetEvent _progressSignal = new(false);
        /// <summary>
        /// Guards _latestMessage, which callers of ReportProgress write and the progress thread
        /// reads.
        /// </summary>
        private readonly object _progressSync = new();
        /// <summary>
        /// Time of the last forwarded progress message; MinValue makes the first message due at
        /// once.
        /// </summary>
        private DateTime _lastSentUtc = DateTime.MinValue;
        /// <summary>
        /// Newest pending progress, or null when there is nothing to send; the worker keeps
        /// resending the same message every interval until it is replaced or cleared.
        /// </summary>
        private ProgressMessage? _latestMessage;
        /// <summary>
        /// Executable launched by a restart or the scheduled task; it starts as the running
        /// assembly and is switched to the downloaded updater after phase 1.
        /// </summary>
        private string? _path = Assembly.GetEntryAssembly()!.Location;
        /// <summary>
        /// Phase 0 only arranges a restart, 1 updates the updater, 2 downloads and may install, 3
        /// may install; values above 3 are rejected in Process, and CreateJob hands phase + 1 to
        /// the next run.
        /// </summary>
        private int _phase;
        /// <summary>
        /// Set only after the package download has validated; without it phase 2 skips the
        /// installation.
        /// </summary>
        private bool _packageReady;
        private Thread? _progressThread;
        /// <summary>
        /// Value returned by Process; 0 unless the phased work threw something other than this
        /// instance's cancellation, in which case it holds that exception's HResult.
        /// </summary>
        private int _result;
        private Uri? _serviceUri;
        private string? _ticketId;
        private UpdaterData? _updaterData;

        internal UpgradeSystem(Dictionary<ArgumentType, string> arguments)
        {
            _arguments = arguments ?? throw new ArgumentNullException(nameof(arguments));
        }

        public CancellationToken CancellationToken => _cts.Token;

        /// <summary>
        /// Repeated calls do nothing. The token is cancelled first so running requests and
        /// downloads stop, then Set wakes the worker so it sees _disposed and leaves its loop; the
        /// event is disposed only after Join, so the worker never waits on a disposed handle.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _cts.Cancel();
            _progressSignal.Set();
            _progressThread?.Join();
            _progressSignal.Dispose();
            _cts.Dispose();
        }

        /// <summary>
        /// A Job argument takes precedence: when present, every setting comes from the decoded job
        /// and the other arguments are ignored. Either way the resulting state must pass
        /// ValidateInitializedState.
        /// </summary>
        public void Initialize()
        {
            if (_arguments.ContainsKey(ArgumentType.Job))
            {
                InitializeFromJob();
            }
            else
            {
                InitializeFromArguments();
            }

            ValidateInitializedState();
        }

        /// <summary>
        /// Restores the state that CreateJob saved in an earlier run, whose Phase is already the
        /// next phase; a missing phase becomes 0. The Url argument is not read here, so the service
        /// path and ticket come only from the job's data.
        /// </summary>
        private void InitializeFromJob()
        {
            var job = DecodeJob(_arguments[ArgumentType.Job]);
            _sessionId = job.SessionId;
            _phase = job.Phase ?? default;
            _directory = job.Directory;
            _host = job.Host;
            _encodedData = job.Data;
            _baseUri = new Uri(_host);
            DeserializeUpdaterData(_encodedData);
        }

        private void InitializeFromArguments()
        {
            // Without a Session argument a new GUID in "D" form is used, so each such run gets its
            // own session id.
            _sessionId = _arguments.GetValueOrDefault(ArgumentType.Session) ?? Guid.NewGuid().ToString("D");
            _directory = _arguments.GetValueOrDefault(ArgumentType.Directory);
            // Parsed with int.Parse, so a non-numeric Phase argument throws; a missing one means
            // phase 0.
            _phase = _arguments.GetValueOrDefault(ArgumentType.Phase)?.Get(int.Parse) ?? 0;
            _host = _arguments.GetValueOrDefault(ArgumentType.Host);

            if (_arguments.ContainsKey(ArgumentType.Data))
            {
                _encodedData = ReadDataFromArgumentsOrStdin();
            }

            _baseUri = new Uri(_host!);
            // Runs before the data is decoded, so when both are given, the RequestUrl and Id from
            // the updater data overwrite the values taken from the Url argument.
            TryInitializeLegacyUrl();

            if (_encodedData is not null)
            {
                DeserializeUpdaterData(_encodedData);
            }
        }

        /// <summary>
        /// A non-empty Data argument is used as is; an empty one means the data arrives as one line
        /// on stdin, which must be redirected and is read with a five-second timeout.
        /// </summary>
        private string ReadDataFromArgumentsOrStdin()
        {
            var data = _arguments.GetValueOrDefault(ArgumentType.Data);
            if (!string.IsNullOrEmpty(data))
            {
                return data;
            }

            if (!Console.IsInputRedirected)
            {
                Helpers.Log("Expected stdin, but stdin is not redirected.");
                throw new InvalidOperationException("Expected stdin, but stdin is not redirected.");
            }

            data = Helpers.ReadLineWithTimeout(TimeSpan.FromSeconds(5));
            Helpers.Log("STD: " + data);
            return data;
        }

        /// <summary>
        /// Fills the service path and ticket from the Url argument only when
        /// Helpers.TryParseLegacyUri accepts it; a missing, blank or unparseable URL leaves both
        /// untouched, and validation later rejects a missing ticket.
        /// </summary>
        private void TryInitializeLegacyUrl()
        {
            if (!_arguments.TryGetValue(ArgumentType.Url, out var url) || string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            if (!Helpers.TryParseLegacyUri(url, out var service, out var ticketId))
            {
                return;
            }

            _serviceUri = new Uri(service, UriKind.Relative);
            _ticketId = ticketId;
        }

        /// <summary>
        /// Decodes Base64 to JSON and then to UpdaterData; a null decode leaves all state
        /// unchanged. When the data parses, its RequestUrl becomes the relative service path and
        /// its Id the ticket.
        /// </summary>
        private void DeserializeUpdaterData(string encodedData)
        {
            var json = Protocol.DecodeBase64(encodedData);
            if (json is null)
            {
                return;
            }

            _updaterData = JsonSerializer.Deserialize<UpdaterData>(json);
            if (_updaterData is not null)
            {
                _serviceUri = new Uri(_updaterData.RequestUrl!, UriKind.Relative);
                _ticketId = _updaterData.Id;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws. Phase 2 may start without data
        /// because DownloadInstallationPackage can fetch it from the server; every other phase
        /// needs it.
        /// </summary>
        private void ValidateInitializedState()
        {
            if (string.IsNullOrEmpty(_ticketId))
            {
                throw new InvalidOperationException("Invalid ticketId");
            }

            if (_baseUri is null)
            {
                throw new ArgumentNullException(nameof(ArgumentType.Host));
            }

            if (_serviceUri is null)
            {
                throw new ArgumentNullException(nameof(ArgumentType.Url));
            }

            if (string.IsNullOrWhiteSpace(_directory))
            {
                throw new ArgumentNullException(nameof(ArgumentType.Directory));
            }

            if (!Directory.Exists(_directory))
            {
                throw new DirectoryNotFoundException();
            }

            if (_phase != 2 && _encodedData is null)
            {
                throw new ArgumentNullException(nameof(ArgumentType.Data));
            }
        }

        /// <summary>
        /// Runs once per instance: a started progress thread marks it as used. Errors from removing
        /// the task or from Initialize escape to the caller and skip FinalizeActions; after that
        /// point errors are logged and the follow-up actions still run.
        /// </summary>
        internal int Process()
        {
            ThrowIfDisposed();
            if (_progressThread is not null)
            {
                throw new InvalidOperationException("Operation already run.");
            }

            // The boot task from an earlier run is deleted before anything else, so it does not
            // launch again on the next boot unless this run schedules it anew.
            UnscheduleTask();
            Initialize();

            _progressThread = new Thread(ProgressWorker) { IsBackground = true };
            _progressThread.Start();

            try
            {
                // The pin is stored on Protocol before any message or download is sent in this
                // run.
                if (!string.IsNullOrEmpty(_updaterData?.HttpsCertPin))
                {
                    Protocol.PinnedCertHash = Convert.FromBase64String(_updaterData.HttpsCertPin);
                }

                if (_phase > 3)
                {
                    throw new InvalidOperationException("Phase too large");
                }

                // Phase 0 does no work itself; it only relaunches the executable with a job for
                // phase 1.
                if (_phase == 0)
                {
                    _action = ActionKind.Restart;
                }
                else
                {
                    try
                    {
                        ProcessWithProgress();
                    }
                    catch (OperationCanceledException exception) when (exception.CancellationToken == CancellationToken)
                    {
                        Helpers.Log("Operation cancelled.");
                    }
                    catch (Exception exception)
                    {
                        Helpers.Log($"Processing failed: {exception}");
                        _result = exception.HResult;
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures such as an invalid pin or a phase above 3 are logged here without
                // changing _result, and FinalizeActions still runs with whatever _action holds.
                Helpers.Log($"Process failed: {exception}");
            }

            Helpers.Log($"Processed. Action = {_action}");
            FinalizeActions();

            return _result;
        }

        /// <summary>
        /// Flags are handled in order: the boot task is registered before the reboot is requested,
        /// then the relaunch. Both the task and the relaunch carry a job for phase + 1; a phase 3
        /// run that needs a reboot therefore produces phase 4, which the next run rejects as too
        /// large.
        /// </summary>
        private void FinalizeActions()
        {
            if (_action.HasFlag(ActionKind.ScheduleTask))
            {
                ScheduleTask(_path!, EncodeJob(CreateJob()), _directory!);
            }

            if (_action.HasFlag(ActionKind.RebootServer))
            {
                Helpers.RebootServer();
            }

            if (_action.HasFlag(ActionKind.Restart))
            {
                var arguments = new Dictionary<ArgumentType, string>
                {
                    [ArgumentType.Job] = EncodeJob(CreateJob()),
                    [ArgumentType.Directory] = _directory!
                };
                Helpers.SpawnNewInstance(_path!, arguments);
            }
        }

        /// <summary>
        /// A message of type None is treated like null and clears the slot. Only the newest message
        /// is kept, so an earlier unsent one is dropped; Set wakes the worker to look at it.
        /// </summary>
        public void ReportProgress(ProgressMessage? progress)
        {
            if (progress?.MessageType == UpdaterMessageType.None)
            {
                progress = null;
            }

            lock (_progressSync)
            {
                _latestMessage = progress;
            }

            _progressSignal.Set();
        }

        /// <summary>
        /// With nothing pending it waits without a timeout. With a pending message sent too
        /// recently it waits out the rest of the interval, or less if signalled, and checks again.
        /// Example: a send at second 0 and a new message at second 2 give a three-second wait and a
        /// send at second 5. The slot is read again just before sending because it may have been
        /// cleared meanwhile.
        /// </summary>
        private void ProgressWorker()
        {
            while (!_disposed)
            {
                ProgressMessage? progress;
                lock (_progressSync)
                {
                    progress = _latestMessage;
                }

                if (progress is null)
                {
                    _progressSignal.WaitOne();
                    continue;
                }

                var dueTimeUtc = _lastSentUtc + _notificationInterval;
                var delay = dueTimeUtc - DateTime.UtcNow;
                if (delay > TimeSpan.Zero)
                {
                    _progressSignal.WaitOne(delay);
                    continue;
                }

                lock (_progressSync)
                {
                    progress = _latestMessage;
                }

                if (progress is not null)
                {
                    _lastSentUtc = DateTime.UtcNow;
                    NotifyProgress(progress);
                }
            }
        }

        /// <summary>
        /// Forwards the message with result 0; a Cancel reply cancels the shared token, which stops
        /// downloads and requests in progress. Exceptions are only logged, so the worker loop keeps
        /// running.
        /// </summary>
        private void NotifyProgress(ProgressMessage message)
        {
            try
            {
                var action = SendProgressMessage(message.MessageType, 0, message.ProgressPercentage, message.ProgressText);
                if (action == UpdaterAction.Cancel)
                {
                    _cts.Cancel();
                }
            }
            catch (Exception exception)
            {
                Helpers.Log($"NotifyProgress failed: {exception}");
            }
        }

        /// <summary>
        /// Phase 1 only updates the updater. Phase 2 downloads the package and continues only when
        /// it validated. Phase 3 goes straight to installation. Installation runs only when the
        /// updater data has Install set to true.
        /// </summary>
        private void ProcessWithProgress()
        {
            if (_phase == 1)
            {
                UpdateUpdater();
                return;
            }

            if (_phase == 2)
            {
                DownloadInstallationPackage();
                if (!_packageReady)
                {
                    return;
                }
            }

            if (_updaterData?.Install == true)
            {
                RunInstallation();
            }
        }

        /// <summary>
        /// Downloads the new updater into the working directory under the running executable's file
        /// name and checks it against UpdaterHash. Failures are reported to the server rather than
        /// thrown, so _result stays 0 and no restart happens. On success, unless the server answers
        /// Cancel, _path points at the new file and Restart makes FinalizeActions launch it with a
        /// phase 2 job.
        /// </summary>
        private void UpdateUpdater()
        {
            if (_updaterData is null)
            {
                return;
            }

            var downloadInfo = new DownloadInfo(
                new Uri(_baseUri!, new Uri(_updaterData.UpdaterUrl!, UriKind.Relative)),
                _updaterData.UpdaterHash!,
                Path.GetFileName(Assembly.GetEntryAssembly()!.Location),
                _directory!,
                _directory!);

            try
            {
                DownloadFileWithRetry(downloadInfo, UpdaterMessageType.UpdatingUpdater);
            }
            catch (Exception exception)
            {
                SendProgressMessage(UpdaterMessageType.UpdatingUpdater, exception.HResult, 0, exception.Message);
                return;
            }

            if (!downloadInfo.Validated)
            {
                // The download ended without an exception but the file never passed the hash
                // check, so a fixed result code is reported in place of an HResult.
                SendProgressMessage(UpdaterMessageType.UpdatingUpdater, unchecked((int)0x81360063));
                return;
            }

            var action = SendProgressMessage(UpdaterMessageType.UpdatingUpdaterComplete, 0, 100);
            if (action == UpdaterAction.Cancel)
            {
                return;
            }

            _path = downloadInfo.GetTargetPath();
            _action = ActionKind.Restart;
            Helpers.ExtractConfig(_path);
        }

        /// <summary>
        /// Announces the start of phase 2; a Cancel reply ends the phase with _packageReady still
        /// false. Missing updater data is fetched from the server before the package is downloaded
        /// under InstallFilename.
        /// </summary>
        private void DownloadInstallationPackage()
        {
            var newVersionStartedResponse = SendProgressMessage(UpdaterMessageType.NewUpdaterStarted);
            if (newVersionStartedResponse == UpdaterAction.Cancel)
            {
                return;
            }

            EnsureUpdaterDataLoaded();

            var downloadInfo = new DownloadInfo(
                new Uri(_baseUri!, new Uri(_updaterData!.InstallUrl!, UriKind.Relative)),
                _updaterData.InstallHash!,
                _updaterData.InstallFilename!,
                _directory!,
                _directory!);

            try
            {
                DownloadFileWithRetry(downloadInfo, UpdaterMessageType.Downloading);
            }
            catch (Exception exception)
            {
                // Progress is sent as null here, so the request carries no progress value, unlike
                // the updater path, which sends 0.
                SendProgressMessage(UpdaterMessageType.Downloading, exception.HResult, null, exception.Message);
                return;
            }

            if (!downloadInfo.Validated)
            {
                SendProgressMessage(UpdaterMessageType.Downloading, unchecked((int)0x81360063));
                return;
            }

            SendProgressMessage(UpdaterMessageType.DownloadComplete, 0, 100);
            _packageReady = true;
        }

        /// <summary>
        /// Loads updater data from the server only when the run started without it. The Id is
        /// overwritten with the current ticket, and the data is re-encoded into _encodedData so the
        /// next job carries it.
        /// </summary>
        private void EnsureUpdaterDataLoaded()
        {
            if (_updaterData is not null)
            {
                return;
            }

            var response = SendMessage<UpdaterData>(UpdaterMessageType.GetUpdateCommand);
            if (response is null)
            {
                throw new InvalidOperationException("Failed to retrieve updater data.");
            }

            response.Id = _ticketId;
            _updaterData = response;
            _encodedData = Protocol.SerializeJsonToBase64(_updaterData);
        }

        /// <summary>
        /// A missing installer file throws, which Process records in _result. Exit code 0 reports
        /// completion; 3010, 1641 and one further code schedule the boot task and a reboot; any
        /// other code reports failure along with the installer's last message.
        /// </summary>
        private void RunInstallation()
        {
            var installPath = GetInstallPath();
            if (!File.Exists(installPath))
            {
                Helpers.Log($"Install file {installPath} not found.");
                throw new InvalidOperationException($"Install file {installPath} not found.");
            }

            int result;
            string? resultText;
            try
            {
                result = RunInstaller(installPath, out resultText);
            }
            catch (Exception exception)
            {
                SendProgressMessage(UpdaterMessageType.Installing, exception.HResult, 0, exception.Message);
                return;
            }

            switch (result)
            {
                case 0:
                    SendProgressMessage(UpdaterMessageType.InstallationComplete);
                    break;

                case 3010: // Reboot required
                case 1641: // Reboot initiated
                case unchecked((int)0x80131509):
                    // Replaces any earlier flags; the boot task carries the next phase, so
                    // installation continues after the reboot.
                    _action = ActionKind.ScheduleTask | ActionKind.RebootServer;
                    SendProgressMessage(UpdaterMessageType.Rebooting);
                    break;

                default:
                    SendProgressMessage(UpdaterMessageType.InstallationFailed, result, 0, resultText);
                    break;
            }
        }

        /// <summary>
        /// Only the target path is used: the working directory combined with InstallFilename, which
        /// is where DownloadInstallationPackage moves the validated package.
        /// </summary>
        private string GetInstallPath()
        {
            var downloadInfo = new DownloadInfo(
                new Uri(_baseUri!, new Uri(_updaterData!.UpdaterUrl!, UriKind.Relative)),
                _updaterData.InstallHash!,
                _updaterData.InstallFilename!,
                _directory!,
                _directory!);
            return downloadInfo.GetTargetPath();
        }

        /// <summary>
        /// Any failure is logged and turned into default(T), so callers must treat null as failure;
        /// EnsureUpdaterDataLoaded throws on it.
        /// </summary>
        internal T? SendMessage<T>(UpdaterMessageType messageType, int result = 0, int progress = 0, string? resultText = null)
        {
            Helpers.Log($"SendMessage {messageType} {result:X} {progress} {resultText}");

            var request = CreateRequest(messageType, result, progress, resultText);

            try
            {
                var response = Protocol.ExecuteSignedGet<T>(_baseUri!, _serviceUri.ToString(), _ticketId!, request, CancellationToken);
                Helpers.Log($"SendMessage {messageType} completed");
                return response;
            }
            catch (Exception exception)
            {
                Helpers.Log(exception.ToString());
                Helpers.Log($"SendMessage {messageType} failed");
                return default;
            }
        }

        /// <summary>
        /// Returns the action the server asks for, or the enum default when the response has none.
        /// A 404 reply is treated as Cancel, so callers stop; any other failure returns None and
        /// callers carry on.
        /// </summary>
        internal UpdaterAction SendProgressMessage(UpdaterMessageType messageType, int? result = 0, int? progress = 0, string? resultText = null)
        {
            Helpers.Log($"SendMessage {messageType} {result:X} {progress} {resultText}");

            var request = new UpdaterRequest
            {
                MessageType = messageType,
                MessageText = resultText,
                Progress = progress,
                Result = result
            };

            try
            {
                var response = Protocol.ExecuteSignedGet<UpdaterResponse>(
                    _baseUri!,
                    _serviceUri.ToString(),
                    _ticketId!,
                    request,
                    CancellationToken);

                return response.Action.GetValueOrDefault();
            }
            catch (WebException exception) when (exception.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.NotFound)
            {
                Helpers.Log($"SendMessage {messageType} failed: not found");
                return UpdaterAction.Cancel;
            }
            catch (Exception exception)
            {
                Helpers.Log(exception.ToString());
                Helpers.Log($"SendMessage {messageType} failed");
                return UpdaterAction.None;
            }
        }

        /// <summary>
        /// Builds a request with the same fields that SendProgressMessage sets inline.
        /// </summary>
        private static UpdaterRequest CreateRequest(UpdaterMessageType messageType, int? result, int? progress, string? resultText)
        {
            return new UpdaterRequest
            {
                MessageType = messageType,
                MessageText = resultText,
                Progress = progress,
                Result = result
            };
        }

        /// <summary>
        /// Snapshot for the next run: same session, directory, host and encoded data, with the
        /// phase advanced by one.
        /// </summary>
        private Job CreateJob()
        {
            return new Job
            {
                SessionId = _sessionId,
                Phase = _phase + 1,
                Directory = _directory,
                Host = _host,
                Data = _encodedData
            };
        }

        /// <summary>
        /// The serialized JSON goes through ProtectedDataHelper.Protect; DecodeJob reverses both
        /// steps and turns a JSON null into an exception.
        /// </summary>
        private static string EncodeJob(Job job)
        {
            return ProtectedDataHelper.Protect(JsonSerializer.Serialize(job));
        }

        private static Job DecodeJob(string data)
        {
            return JsonSerializer.Deserialize<Job>(ProtectedDataHelper.Unprotect(data))
                   ?? throw new InvalidOperationException("Invalid job data.");
        }

        /// <summary>
        /// Hosts a named-pipe service that receives progress from the installer, forwards
        /// percentages through ReportProgress and keeps the last non-blank message. If the host
        /// fails to open, it is aborted and the installer still runs, just without progress. The
        /// finally block sets resultText and clears pending progress even when starting the
        /// installer throws.
        /// </summary>
        internal int RunInstaller(string path, out string? resultText)
        {
            string? lastMessage = null;
            try
            {
                TryReportInstallingProgress(0);

                var service = new ProgressNotificationService();
                EventHandler<ProgressChangedEventArgs>? eventHandler = (_, args) =>
                {
                    if (!string.IsNullOrWhiteSpace(args.ProgressMessage))
                    {
                        // The handler can run on service threads while the finally block reads the
                        // value, so the message is swapped atomically and read back with
                        // Volatile.Read.
                        Interlocked.Exchange(ref lastMessage, args.ProgressMessage);
                    }

                    TryReportInstallingProgress(args.ProgressPercentage);
                };

                try
                {
                    service.ProgressChanged += eventHandler;

                    using var host = new ServiceHost(service, new Uri(Constants.NetPipeRootUri));

                    host.AddServiceEndpoint(
                        typeof(IProgressNotificationService),
                        new NetNamedPipeBinding(),
                        Constants.ProgressNotificationService);

                    try
                    {
                        host.Open();
                        Helpers.Log("Service host opened at " + Constants.NetPipeRootUri);
                    }
                    catch (Exception exception)
                    {
                        Helpers.Log($"Service host failed to open {exception}");
                        host.Abort();
                    }

                    Helpers.Log($"Service host state = {host.State}");

                    var processStartInfo = new ProcessStartInfo(path, "/quiet INSTALLMODE=1");
                    Helpers.Log("Start process " + processStartInfo.FileName + " " + processStartInfo.Arguments);

                    var installationProcess = System.Diagnostics.Process.Start(processStartInfo)
                                              ?? throw new InvalidOperationException("Failed to start installer process.");
                    Helpers.Log($"Process started {installationProcess.Id}");

                    // There is no overall timeout: it polls in five-second slices, logging each
                    // one, until the installer exits.
                    while (!installationProcess.WaitForExit(5000))
                    {
                        Helpers.Log($"Process {installationProcess.Id} is still alive");
                    }

                    Helpers.Log($"Process exited with {installationProcess.ExitCode}");
                    return installationProcess.ExitCode;
                }
                finally
                {
                    service.ProgressChanged -= eventHandler;
                }
            }
            finally
            {
                resultText = Volatile.Read(ref lastMessage);
                try
                {
                    ReportProgress(null);
                }
                catch
                {
                    // Ignore cleanup failures after installer completion.
                }
            }
        }

        /// <summary>
        /// Wraps ReportProgress so a reporting error never interrupts the installer.
        /// </summary>
        private void TryReportInstallingProgress(int percentage)
        {
            try
            {
                ReportProgress(new ProgressMessage
                {
                    MessageType = UpdaterMessageType.Installing,
                    ProgressPercentage = percentage
                });
            }
            catch
            {
                // Ignore reporting failures and continue with installer execution.
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(UpgradeSystem));
            }
        }

        /// <summary>
        /// Each round resumes at BytesWritten. The counter rises only when a round writes nothing
        /// and resets when bytes arrive, so the download keeps going while every attempt adds data;
        /// with the default of 2, two empty failed rounds in a row rethrow the last exception. A
        /// round without an exception returns even if the file is not validated, leaving callers to
        /// check Validated.
        /// </summary>
        private void DownloadFileWithRetry(DownloadInfo downloadInfo, UpdaterMessageType messageType, int maxRetryCount = 2)
        {
            var retryCount = 0;
            do
            {
                Helpers.Log($"Retry count {retryCount}.");
                downloadInfo.Exception = null;
                var oldBytesWritten = downloadInfo.BytesWritten;

                DownloadFile(downloadInfo, messageType);

                if (downloadInfo.Exception is null || downloadInfo.Validated)
                {
                    Helpers.Log("Download finished.");
                    return;
                }

                if (downloadInfo.BytesWritten == oldBytesWritten)
                {
                    Helpers.Log("No bytes downloaded. Increase retry count.");
                    retryCount++;
                }
                else
                {
                    Helpers.Log($"{downloadInfo.BytesWritten - oldBytesWritten} bytes downloaded. Reset retry count.");
                    retryCount = 0;
                }

                // Writing more than the length reported by the first response ends the retries
                // with a plain WebException.
                if (downloadInfo.BytesWritten > downloadInfo.FileLength)
                {
                    Helpers.Log("Downloaded more than requested.");
                    throw new WebException();
                }
            } while (retryCount < maxRetryCount);

            Helpers.Log("Retry count reached maximum");
            throw downloadInfo.Exception!;
        }

        /// <summary>
        /// Makes one attempt. The response handler rejects a FileHash header that differs from the
        /// expected hash, skips the transfer when the target already matches, and otherwise writes
        /// to the temp path; the completion handler moves a fully checked temp file onto the
        /// target. Any exception is stored in downloadInfo.Exception rather than thrown.
        /// </summary>
        private void DownloadFile(DownloadInfo downloadInfo, UpdaterMessageType messageType)
        {
            Helpers.Log($"DownloadFile {downloadInfo.Uri} from {downloadInfo.BytesWritten}");
            CancellationToken.ThrowIfCancellationRequested();

            var download = new Download
            {
                ServerCertificateValidationCallback = Protocol.OnReqServerCertificateValidationCallback
            };
            var initialRange = downloadInfo.BytesWritten;
            var syncLock = new object();

            EventHandler<ResponseReceivedEventArgs> onResponseReceived = (_, e) =>
            {
                Helpers.Log("Response received");
                // Strips the "inline; filename=" prefix and the quotes from the
                // Content-Disposition header; the name is only logged and stored.
                var responseFilename = e.WebResponse.Headers["Content-Disposition"]?.Replace("inline; filename=", string.Empty).Replace("\"", string.Empty);
                Helpers.Log($"Response: Filename={responseFilename} ContentLength={e.WebResponse.ContentLength}");

                if (downloadInfo.Hash != e.WebResponse.Headers["FileHash"])
                {
                    e.Cancel = true;
                    Helpers.Log("File hashes do not match. Different file. Cancelling download...");
                    return;
                }

                // Only the first response for this DownloadInfo sets the name and length, so
                // retries keep the length reported at the start.
                if (!downloadInfo.Started)
                {
                    downloadInfo.Started = true;
                    downloadInfo.Filename = responseFilename;
                    downloadInfo.FileLength = e.WebResponse.ContentLength;
                }

                Helpers.Log("Filename=" + downloadInfo.Filename + " OriginalFilename=" + downloadInfo.OriginalFilename + " " +
                            $"Sha256={downloadInfo.Hash} FileLength={downloadInfo.FileLength} " +
                            $"ContentLength={e.WebResponse.ContentLength}");

                var fileInfo = new FileInfo(downloadInfo.GetTargetPath());
                // A target file that already has the right length and hash counts as done, and the
                // transfer is cancelled.
                if (fileInfo.Exists && fileInfo.Length == downloadInfo.FileLength &&
                    ValidateFile(downloadInfo.GetTargetPath(), downloadInfo.Hash))
                {
                    downloadInfo.Validated = true;
                    e.Cancel = true;
                    Helpers.Log("Already downloaded. Cancelling download...");
                    return;
                }

                e.Path = downloadInfo.GetTempPath();
                Helpers.Log("Download to " + e.Path);
            };

            EventHandler<DownloadCompletedEventArgs> onTransferCompleted = (_, e) =>
            {
                downloadInfo.BytesWritten = e.BytesWritten;
                downloadInfo.Exception = e.Exception;

                Helpers.Log($"Bytes written {e.BytesWritten} Cancelled {e.Cancelled} Exception {e.Exception}");

                if (e.Cancelled)
                {
                    // Cancelled but validated means the target already matched, so any leftover
                    // temp file is deleted.
                    if (downloadInfo.Validated)
                    {
                        File.Delete(downloadInfo.GetTempPath());
                    }
                    else
                    {
                        Helpers.Log("Cancelled");
                    }
                }
                else if (e.Exception is not null)
                {
                    Helpers.Log("Download failed. " + e.Exception?.ToString());
                }
                else
                {
                    var fileInfo = new FileInfo(downloadInfo.GetTempPath());
                    if (fileInfo.Exists && fileInfo.Length == downloadInfo.FileLength &&
                        ValidateFile(downloadInfo.GetTempPath(), downloadInfo.Hash))
                    {
                        // The target is deleted first because File.Move with two paths throws when
                        // the destination exists.
                        File.Delete(downloadInfo.GetTargetPath());
                        File.Move(downloadInfo.GetTempPath(), downloadInfo.GetTargetPath());
                        downloadInfo.Validated = true;
                    }
                }
            };

            EventHandler<DownloadProgressChangedEventArgs> onProgressChanged = (_, e) =>
            {
                lock (syncLock)
                {
                    // Computed against the whole file: resuming at 400 bytes with 600 bytes left
                    // and 300 received gives (300 + 400) / (600 + 400) * 100 = 70.
                    var progress = (float)(e.TotalBytesReceived + initialRange) / (e.ContentLength + initialRange) * 100;
                    ReportProgress(new ProgressMessage
                    {
                        MessageType = messageType,
                        ProgressPercentage = (int)progress
                    });
                }
            };

            download.ResponseReceived += onResponseReceived;
            download.DownloadCompleted += onTransferCompleted;
            download.DownloadProgressChanged += onProgressChanged;

            try
            {
                // Cancelling the shared token also cancels the download, and Wait(token) then
                // throws, which the catch stores in downloadInfo.Exception.
                using var cancellationRegistration = CancellationToken.Register(download.Cancel);
                download.Start(downloadInfo.Uri, downloadInfo.BytesWritten).Wait(CancellationToken);
            }
            catch (Exception exception)
            {
                downloadInfo.Exception = exception;
            }
            finally
            {
                download.ResponseReceived -= onResponseReceived;
                download.DownloadCompleted -= onTransferCompleted;
                download.DownloadProgressChanged -= onProgressChanged;
                // Clears the pending message so the worker stops resending the download percentage
                // after the attempt ends.
                ReportProgress(null);
            }
        }

        /// <summary>
        /// Compares hashes by exact string equality; any error while reading the file counts as a
        /// mismatch.
        /// </summary>
        private static bool ValidateFile(string path, string sha256)
        {
            try
            {
                var fileHash = HashHelper.GetSha256HashFromFile(path);
                return fileHash == sha256;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a command line from the encoded Job and Directory arguments and registers a task
        /// that runs it at boot at the highest run level under the SYSTEM service account.
        /// CreateOrUpdate replaces a task with the same name.
        /// </summary>
        public static void ScheduleTask(string path, string job, string directory)
        {
            var arguments = String.Join(" ", new[] {
                    new Argument<ArgumentType>(ArgumentType.Job) { Value = job },
                    new Argument<ArgumentType>(ArgumentType.Directory) { Value = directory }
                }.SelectMany(x => x.ToArguments().Select(CommandLineHelpers.EncodeParameterArgument)));

            Helpers.Log("Schedule a task " + path + " " + arguments);
            using var service = new TaskService();
            var definition = service.NewTask();
            if (!string.IsNullOrEmpty(RunUpdaterTaskDescription))
            {
                definition.RegistrationInfo.Description = RunUpdaterTaskDescription;
            }

            definition.Triggers.Add(new BootTrigger());
            definition.Actions.Add(new ExecAction(path, arguments));
            definition.Principal.RunLevel = TaskRunLevel.Highest;
            service.RootFolder.RegisterTaskDefinition(
                RunUpdaterTaskName,
                definition,
                TaskCreation.CreateOrUpdate,
                "SYSTEM",
                null,
                TaskLogonType.ServiceAccount);
        }

        /// <summary>
        /// The task is deleted only when one with the exact name is found; passing false to
        /// DeleteTask means a missing task raises no exception.
        /// </summary>
        private static void UnscheduleTask()
        {
            using var service = new TaskService();
            var found = service.RootFolder.AllTasks.Any(x => x.Name == RunUpdaterTaskName);
            Helpers.Log($"Scheduled tasks exists? Result={found}");

            if (found)
            {
                service.RootFolder.DeleteTask(RunUpdaterTaskName, false);
            }
        }

        /// <summary>
        /// Download state for one file, shared across retry rounds: a fixed source, expected hash
        /// and file name, plus progress fields that the event handlers update. The temp file has
        /// the same name prefixed with "~"; here both directories are the working directory, so the
        /// temp and target files sit side by side.
        /// </summary>
        public class DownloadInfo
        {
            private readonly string _targetDirectory;
            private readonly string _tempDirectory;

            public DownloadInfo(Uri uri, string hash, string originalFilename, string targetDirectory, string tempDirectory)
            {
                _targetDirectory = targetDirectory;
                _tempDirectory = tempDirectory;
                Uri = uri;
                Hash = hash;
                OriginalFilename = originalFilename;
            }

            public Uri Uri { get; }

            public string Hash { get; }

            public string OriginalFilename { get; }

            public string? Filename { get; set; }

            public long FileLength { get; set; }

            public long BytesWritten { get; set; }

            public bool Started { get; set; }

            public bool Validated { get; set; }

            public Exception? Exception { get; set; }

            public string GetTempPath()
            {
                return Path.Combine(_tempDirectory, "~" + OriginalFilename);
            }

            public virtual string GetTargetPath()
            {
                return Path.Combine(_targetDirectory, OriginalFilename);
            }
        }

        /// <summary>
        /// Bit flags that can be combined; after a reboot exit code ScheduleTask and RebootServer
        /// are set together, while Restart is set alone.
        /// </summary>
        [Flags]
        private enum ActionKind
        {
            None = 0,
            ScheduleTask = 1 << 1,
            RebootServer = 1 << 2,
            Restart = 1 << 5,
        }
    }
}
