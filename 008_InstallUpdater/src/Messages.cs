namespace Install.Updater;

/// <summary>
/// What the updater tells the update service; every message is sent as an <see cref="UpdaterRequest"/>.
/// </summary>
public enum UpdaterMessageType
{
    None,
    UpdatingUpdater,
    UpdatingUpdaterComplete,
    NewUpdaterStarted,
    GetUpdateCommand,
    Downloading,
    DownloadComplete,
    Installing,
    InstallationComplete,
    Rebooting,
    InstallationFailed,
}

/// <summary>
/// The service's answer to a message: go on, or cancel the upgrade.
/// </summary>
public enum UpdaterAction
{
    None,
    Cancel,
}

/// <summary>
/// One message to the update service, carried Base64 JSON in a signed request (<see cref="Protocol"/>).
/// </summary>
public class UpdaterRequest
{
    public UpdaterMessageType MessageType { get; set; }

    public string MessageText { get; set; }

    public int? Progress { get; set; }

    public int? Result { get; set; }
}

public class UpdaterResponse
{
    public UpdaterAction? Action { get; set; }
}

/// <summary>
/// The upgrade the service orders: its ticket and service path, the new updater and the
/// installation package with their SHA-256 hashes, and whether to install.
/// </summary>
public class UpdaterData
{
    public string Id { get; set; }

    public string RequestUrl { get; set; }

    public string HttpsCertPin { get; set; }

    public string UpdaterUrl { get; set; }

    public string UpdaterHash { get; set; }

    public string InstallUrl { get; set; }

    public string InstallHash { get; set; }

    public string InstallFilename { get; set; }

    public bool? Install { get; set; }
}

/// <summary>
/// The latest progress waiting to be sent to the service.
/// </summary>
public class ProgressMessage
{
    public UpdaterMessageType MessageType { get; set; }

    public int ProgressPercentage { get; set; }

    public string ProgressText { get; set; }
}

/// <summary>
/// What the next phase needs, kept protected on the command line or in the boot task.
/// </summary>
public class Job
{
    public string SessionId { get; set; }

    public int? Phase { get; set; }

    public string Directory { get; set; }

    public string Host { get; set; }

    public string Data { get; set; }
}

/// <summary>
/// The bytes of a download seen so far: <see cref="TotalBytesReceived"/> of this response's
/// <see cref="ContentLength"/>. (Declared here: in Garvanex.Infrastructure.Web it would clash with
/// System.Net's class of that name.)
/// </summary>
public class DownloadProgressChangedEventArgs : System.EventArgs
{
    public DownloadProgressChangedEventArgs(long totalBytesReceived, long contentLength)
    {
        TotalBytesReceived = totalBytesReceived;
        ContentLength = contentLength;
    }

    public long TotalBytesReceived { get; }

    public long ContentLength { get; }
}

internal static class Constants
{
    /// <summary>The named-pipe address at which the installer reports its progress.</summary>
    public const string NetPipeRootUri = "net.pipe://localhost/Install.Updater";

    public const string ProgressNotificationService = "ProgressNotificationService";
}
