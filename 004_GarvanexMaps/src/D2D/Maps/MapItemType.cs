namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// The kinds of item an administrator places on a map; a server map item stores the number.
    /// </summary>
    public enum MapItemType
    {
        Camera = 1,
        CameraOperator = 2,
        Microphone = 3,
        PhoneStation = 4,
        Entrance = 5,
        AccessReader = 6,
        AccessControl = 7,
        Sensor = 8,
        SoftwareTrigger = 9,
        FireZone = 10,
        ScreenRecorder = 11,
        MAP_LINK = 12,
        USER_BUTTON = 13,
        SHARED_LAYOUT = 14,
        DOOR = 15,
        INDICATOR = 16,
        WEBPAGE = 17,
        DATA_CHANNEL = 18,
        ZONE = 19,
        ACCESS_CONTROL_MAP_ICON_ITEM = 20,
    }
}
