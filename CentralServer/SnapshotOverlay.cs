using System;

namespace CentralServer
{
    /// <summary>
    /// Where a mailed snapshot's overlay text is drawn. Its callers name no position, so only the
    /// default (0) exists, named so the mail settings serialise.
    /// </summary>
    public enum MailAttacmentOverlayPositionType
    {
        Default = 0,
    }

    /// <summary>
    /// What a snapshot carries besides the picture.
    /// </summary>
    [Flags]
    public enum ExportSnapshotFlags
    {
        None = 0,

        /// <summary>The outlines of the objects video analytics found.</summary>
        IncludeObjectOverlay = 1,

        /// <summary>The external data attached to the event.</summary>
        AppendExternalData = 2,
    }
}
