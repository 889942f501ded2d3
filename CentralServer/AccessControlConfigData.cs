using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of the six systems that share one set of fields (the legacy types): the host,
    /// port and user are the configuration's own.
    /// </summary>
    [Serializable]
    public class AccessControlLegacyConfig
    {
        public string Instance { get; set; }

        public string ApiKey { get; set; }

        /// <summary>The thumbprint of the client certificate the server presents; the server sets it.</summary>
        public string ClientCertificateThumbprint { get; set; }

        public string ClientId { get; set; }

        public bool IsHttps { get; set; }

        public bool IsIntegrationLicense { get; set; }
    }

    /// <summary>
    /// The settings of a Nedap system.
    /// </summary>
    [Serializable]
    public class AccessControlNedapConfig
    {
        public int CommandTimeoutInSeconds { get; set; }

        public int SearchPageSize { get; set; }

        public int SoapPort { get; set; }
    }

    /// <summary>
    /// The settings of an Inner Range Integriti system.
    /// </summary>
    [Serializable]
    public class AccessControlInnerRangeConfig
    {
        public string PathPrefix { get; set; }

        public string ApiKey { get; set; }

        public uint ConnectionTimeoutSeconds { get; set; }

        public uint TempUnlockSeconds { get; set; }

        public bool Secure { get; set; }
    }

    /// <summary>
    /// The settings of an EntraPass system.
    /// </summary>
    [Serializable]
    public class AccessControlEntraPassConfig
    {
        public string ConnectedProgramKey { get; set; }

        public bool Secure { get; set; }

        public uint TempUnlockSeconds { get; set; }
    }

    /// <summary>
    /// The settings of a Satel Integra alarm panel.
    /// </summary>
    [Serializable]
    public class AccessControlSatelConfig
    {
        public uint ConnectionTimeoutInSeconds { get; set; }

        public uint PollIntervalInSeconds { get; set; }

        public string ControlPanelAddress { get; set; }
    }

    /// <summary>
    /// The settings of a Risco LightSYS panel.
    /// </summary>
    [Serializable]
    public class AccessControlRiscoLightSysConfig
    {
        public int CommandTimeoutInSeconds { get; set; }

        public string RemoteAccessCode { get; set; }

        public string RemoteId { get; set; }
    }

    /// <summary>
    /// The settings of a system reached through the generic adapter.
    /// </summary>
    [Serializable]
    public class AccessControlGenericAdapterConfig
    {
        public uint ConnectionTimeoutSeconds { get; set; }

        public uint TempUnlockSeconds { get; set; }

        public bool Secure { get; set; }
    }
}
