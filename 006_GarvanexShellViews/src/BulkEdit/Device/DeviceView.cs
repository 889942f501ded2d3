/*
 * Multi-page host view for device bulk editing. Its designer setup only applies localized
 * resources and a name, and adds no controls of its own.
 */
using System.Windows.Forms;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public class DeviceView : MultiDetailPageView
	{
		private System.ComponentModel.IContainer components;

		public DeviceView()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceView));
			SuspendLayout();
			// 
			// DeviceView
			// 
			resources.ApplyResources(this, "$this");
			Name = "DeviceView";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
