using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CentralServer.Serialization;

namespace CentralServer.Data
{
    /// <summary>
    /// What the server read from an access control system: the statuses its items can report and
    /// the actions its items accept, kept in the configuration's
    /// <see cref="AccessControlConfig.Definitions"/>.
    /// </summary>
    [Serializable]
    public class SecurityDefinitions
    {
        public List<SecurityStatus> Statuses { get; set; } = new List<SecurityStatus>();

        public List<SecurityAction> Actions { get; set; } = new List<SecurityAction>();
    }

    /// <summary>
    /// A status an item of the given type can report; the administrator sets its severity and
    /// whether the monitor shows it.
    /// </summary>
    [Serializable]
    public class SecurityStatus
    {
        public ResourceType Type { get; set; }

        public string Token { get; set; }

        public string Title { get; set; }

        public SecurityStatusFlags Flags { get; set; }

        [XmlIgnore]
        public Severity Severity
        {
            get { return (Severity)SeverityLevel; }
            set { SeverityLevel = (int)value; }
        }

        /// <summary>
        /// The severity as its number, as the definitions are stored (the levels have no names).
        /// </summary>
        public int SeverityLevel { get; set; }
    }

    /// <summary>
    /// An action an item of the given type accepts, named by its token.
    /// </summary>
    [Serializable]
    public class SecurityAction
    {
        public ResourceType Type { get; set; }

        public string Token { get; set; }

        public string Title { get; set; }
    }

    /// <summary>
    /// The settings of an access-control action: the token of the action the target is given.
    /// </summary>
    [Serializable]
    public class AccessControlSystemActionData
    {
        public string ActionToken { get; set; }
    }

    /// <summary>
    /// The settings of an access-control item event: the status code of the source item that
    /// raises it.
    /// </summary>
    [Serializable]
    public class AccessControlEventData
    {
        public string Code { get; set; }
    }
}
