namespace CentralServer
{
    /// <summary>
    /// The kind of access control system a configuration connects to; it picks the settings the
    /// configuration's editor shows. The first six share one set of settings.
    /// </summary>
    public enum AccessControlTypes
    {
        None,
        VelocityAccessControl,
        Innerrange,
        AccessControlGallaher,
        Make,
        Pelco,
        Moxa,
        Nedap,
        InnerRangeIntegriti,
        EntraPassKantech,
        SatelIntegra,
        RiscoLightSys,
        GenericAdapter,
    }
}
