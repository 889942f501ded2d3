/*
 * Lists the kinds of parameter a rule's action can take, each with a display name and an image for
 * the picker.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System.ComponentModel.DataAnnotations;

	using Garvanex.Data;
	using Garvanex.Shell.Properties;

	/// <summary>
	/// The kind of parameter a rule's action takes, which decides the picker the rules page offers.
	/// </summary>
	public enum ParamType
	{
		[Display(ResourceType = typeof(Resources), Name = "ParamType_None")]
		[ImageType(ImageType.None)]
		None,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_Channel")]
		[ImageType(ImageType.Channel)]
		Channel,

		/// <summary>
		/// The channel variants share the Channel display name and image and differ only in their
		/// value.
		/// </summary>
		[Display(ResourceType = typeof(Resources), Name = "ParamType_Channel")]
		[ImageType(ImageType.Channel)]
		ChannelForSnapshot,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_Channel")]
		[ImageType(ImageType.Channel)]
		ChannelForCreateBookmark,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_Channel")]
		[ImageType(ImageType.Channel)]
		ChannelForSendEventToClient,

		/// <summary>
		/// Shown with the Camera name but the channel image.
		/// </summary>
		[Display(ResourceType = typeof(Resources), Name = "ParamType_Camera")]
		[ImageType(ImageType.Channel)]
		ChannelForBolidOrionCamera,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_AccessControlDoor")]
		[ImageType(ImageType.Door)]
		AccessControlDoor,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_AccessControlSecurityPartition")]
		[ImageType(ImageType.SecurityPartition)]
		AccessControlSecurityPartition,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_AccessControlSecurityZone")]
		[ImageType(ImageType.SecurityZone)]
		AccessControlSecurityZone,

		[Display(ResourceType = typeof(Resources), Name = "ParamType_AccessControlSecurityOutput")]
		[ImageType(ImageType.SecurityOutput)]
		AccessControlSecurityOutput,
	}
}
