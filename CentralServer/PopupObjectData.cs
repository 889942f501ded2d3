using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a popup-object action that shows its object on a video wall: the screen
    /// and the viewport (-1: any). The wall itself is the action's ResourceParameterId.
    /// </summary>
    [Serializable]
    public class PopupObjectData
    {
        public int ScreenId { get; set; } = -1;

        public int ViewPortId { get; set; } = -1;
    }
}
