namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// Motion on a channel. Notifications carry no detail of where, so it only marks that motion is
    /// there.
    /// </summary>
    public class MotionInfo
    {
    }
}
