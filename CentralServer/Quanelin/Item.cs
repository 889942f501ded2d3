using CentralServer.Data;
using Quanelin.DomainResources.AccessControls.Localization;

namespace Quanelin.DomainResources.AccessControls
{
    /// <summary>
    /// An entry of an access control system's definitions as the configuration's editor lists
    /// them; each kind of entry is a nested class.
    /// </summary>
    public abstract class Item
    {
        /// <summary>
        /// The text the list shows for the entry.
        /// </summary>
        public abstract string Title { get; }

        /// <summary>
        /// A status the system's items of one type can report.
        /// </summary>
        public sealed class StatusItem : Item
        {
            public StatusItem(SecurityStatus status)
            {
                Status = status;
            }

            public SecurityStatus Status { get; }

            public override string Title => AccessControlsLocalization.GetStatusTitle(Status.Token, Status.Title);
        }
    }
}
