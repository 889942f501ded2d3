namespace Install.Updater;

/// <summary>
/// The updater's command-line options, written as <c>-Name value</c> (case-insensitive).
/// </summary>
public enum ArgumentType
{
    /// <summary>Prints the version and exits.</summary>
    Version,

    /// <summary>The <see cref="TaskType"/> to run; Upgrade when absent.</summary>
    Task,

    /// <summary>The work directory, which also holds the log.</summary>
    Directory,

    /// <summary>The protected job of a previous phase.</summary>
    Job,

    /// <summary>The session id; a new one when absent.</summary>
    Session,

    /// <summary>The upgrade phase, 0 to 3.</summary>
    Phase,

    /// <summary>The base address of the update service.</summary>
    Host,

    /// <summary>The Base64 JSON <see cref="UpdaterData"/>; an empty value reads it from stdin.</summary>
    Data,

    /// <summary>The legacy service path with the ticket id as its last segment.</summary>
    Url,
}
