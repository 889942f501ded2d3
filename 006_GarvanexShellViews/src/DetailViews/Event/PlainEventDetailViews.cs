namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of a Unknown event: the type, title and source of the default page.
    /// </summary>
    public class UnknownEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a DeviceChannel event: the type, title and source of the default page.
    /// </summary>
    public class DeviceChannelEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a Condition event: the type, title and source of the default page.
    /// </summary>
    public class ConditionEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a CounterCondition event: the type, title and source of the default page.
    /// </summary>
    public class CounterConditionEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a AccessControlDoor event: the type, title and source of the default page.
    /// </summary>
    public class AccessControlDoorEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a AccessControl event: the type, title and source of the default page.
    /// </summary>
    public class AccessControlEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a OpcClient event: the type, title and source of the default page.
    /// </summary>
    public class OpcClientEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a RecordingServerConnection event: the type, title and source of the default page.
    /// </summary>
    public class RecordingServerConnectionEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a TagsMatched event: the type, title and source of the default page.
    /// </summary>
    public class TagsMatchedEventDetailView : DefaultEventDetailView
    {
    }

    /// <summary>
    /// The page of a ModbusClient event: the type, title and source of the default page.
    /// </summary>
    public class ModbusClientEventDetailView : DefaultEventDetailView
    {
    }
}
