/*
 * Holds the values shared by all devices in a bulk edit. The detail page reads the model, parent,
 * channel count and CanChange flags from it, and writes picked values into a save copy.
 */
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public class DeviceBulkData
	{
		public int? ModelId { get; set; }
		public bool CanChangeParentId { get; set; }
        public int? ParentId { get; set; }
		public bool IsNetwork { get; set; }
		public string Host { get; set; }
		public int? Port { get; set; }
		public bool? SecureConnection { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public int Count { get; set; }
		public bool CanChangeModel { get; set; }
		public int ChannelCount { get; set; }
	}
}
