using System;

namespace CentralServer
{
    /// <summary>
    /// An OAuth 2 identity provider the central server signs users in through.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.OAuth2AuthProvider)]
    public class OAuth2AuthProvider : Resource
    {
    }
}
