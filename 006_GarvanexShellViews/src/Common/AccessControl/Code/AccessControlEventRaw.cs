using CentralServer.Data;
using Quanelin.DomainResources.AccessControls.Localization;

namespace Garvanex.Shell.Views.Common.AccessControl.Code
{
    /// <summary>
    /// A status code an access control system's item can report, as the code pickers list it.
    /// </summary>
    public class AccessControlEventRaw
    {
        public AccessControlEventRaw(string code, string description)
        {
            CodeString = code;
            Description = description;
        }

        /// <summary>
        /// The code as the system reports it.
        /// </summary>
        public string CodeString { get; }

        public string Description { get; }

        /// <summary>
        /// The code of a status the server read from a system's definitions.
        /// </summary>
        public static AccessControlEventRaw FromStatus(SecurityStatus status)
        {
            return new AccessControlEventRaw(status.Token, AccessControlsLocalization.GetStatusTitle(status.Token, status.Title));
        }
    }
}
