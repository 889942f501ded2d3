using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// An external service the servers send events and video to.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ExternalService)]
    public class ExternalService : Resource
    {
        /// <summary>
        /// The <see cref="ServiceType"/> of a Camio cloud service.
        /// </summary>
        public const string CamioServiceType = "Camio";

        /// <summary>
        /// The <see cref="ServiceType"/> of an ActiveGuard service.
        /// </summary>
        public const string ActiveGuardServiceType = "ActiveGuard";

        /// <summary>
        /// Which kind of service this is; the editor picks its pages by it (compared ignoring case).
        /// </summary>
        public string ServiceType { get; set; }

        public override ResourceType Type
        {
            get { return ResourceType.ExternalService; }
        }

        /// <summary>
        /// The group (an <see cref="ExternalServiceGroup"/>) the service belongs to.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The server that talks to the service; 0 when none is assigned.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The events the service reports, as the server learnt them from it.
        /// </summary>
        public List<TitleIdPair> TargetEvents { get; set; }

        /// <summary>
        /// The actions the service accepts, as the server learnt them from it.
        /// </summary>
        public List<TitleIdPair> TargetActions { get; set; }

        /// <summary>
        /// The events the service reports; empty when it has reported none.
        /// </summary>
        public IList<TitleIdPair> GetTargetEventList()
        {
            return TargetEvents ?? new List<TitleIdPair>();
        }

        /// <summary>
        /// The actions the service accepts; empty when it has reported none.
        /// </summary>
        public IList<TitleIdPair> GetTargetActionList()
        {
            return TargetActions ?? new List<TitleIdPair>();
        }
    }

    /// <summary>
    /// A group of external services.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ExternalServicesGroup)]
    public class ExternalServiceGroup : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.ExternalServicesGroup; }
        }
    }
}
