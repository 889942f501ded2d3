using System;

namespace CentralServer
{
    /// <summary>
    /// The codes of the events a Bolid Orion alarm panel reports. The panel's protocol defines
    /// them; none is known to the client here, only "none".
    /// </summary>
    public enum OrionEventCodes
    {
        None = 0,
    }

    /// <summary>
    /// The codes of the camera events a Bolid Orion alarm panel reports; as for
    /// <see cref="OrionEventCodes"/>, only "none" is known here.
    /// </summary>
    public enum OrionCameraEventCodes
    {
        None = 0,
    }

    /// <summary>
    /// The codes of the commands the server sends a Bolid Orion alarm panel; only "none" is
    /// known here.
    /// </summary>
    public enum OrionCommandCodes
    {
        None = 0,
    }

    /// <summary>
    /// The settings of an alarm panel event or action: the panel's code.
    /// </summary>
    [Serializable]
    public class BolidOrionData
    {
        public int Code { get; set; }
    }

    /// <summary>
    /// Reads the alarm panel settings from an event's or action's parameter blob.
    /// </summary>
    public static class BolidOrionParameterHelper
    {
        public static BolidOrionData DecodeAsBolidOrionData(this Event ev)
        {
            return ParameterHelper.Decode<BolidOrionData>(ev);
        }

        public static BolidOrionData DecodeAsBolidOrionData(this Action action)
        {
            return ParameterHelper.Decode<BolidOrionData>(action);
        }
    }
}
