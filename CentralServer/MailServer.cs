using System;

namespace CentralServer
{
    /// <summary>
    /// A mail server the server sends e-mail messages through.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.MailServer)]
    public class MailServer : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.MailServer; }
        }
    }
}
