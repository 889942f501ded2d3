namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page model of a Unknown event: the title and source of the default page.
    /// </summary>
    public class UnknownEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a DeviceChannel event: the title and source of the default page.
    /// </summary>
    public class DeviceChannelEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a Condition event: the title and source of the default page.
    /// </summary>
    public class ConditionEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a CounterCondition event: the title and source of the default page.
    /// </summary>
    public class CounterConditionEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a AccessControlDoor event: the title and source of the default page.
    /// </summary>
    public class AccessControlDoorEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a AccessControl event: the title and source of the default page.
    /// </summary>
    public class AccessControlEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a OpcClient event: the title and source of the default page.
    /// </summary>
    public class OpcClientEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a RecordingServerConnection event: the title and source of the default page.
    /// </summary>
    public class RecordingServerConnectionEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a TagsMatched event: the title and source of the default page.
    /// </summary>
    public class TagsMatchedEventDetailViewModel : DefaultEventDetailViewModel
    {
    }

    /// <summary>
    /// The page model of a ModbusClient event: the title and source of the default page.
    /// </summary>
    public class ModbusClientEventDetailViewModel : DefaultEventDetailViewModel
    {
    }
}
