/*
 * WinForms view for recording schedules. It registers a Details page and attaches a
 * RecordingScheduleViewModel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;


namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
	public class RecordingScheduleView : CsObjectView
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;

		#endregion Fields

		#region Constructors

		public RecordingScheduleView()
		{
			InitializeComponent();

			// The Details page's activator builds its RecordingScheduleDetailView only when the
			// activator is invoked, not here.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.RecordingScheduleView_Text,
				Image = ImageHelper.GetImage16(ImageType.Tag),
				Activator = () => new RecordingScheduleDetailView()
			});

            ViewModel = new RecordingScheduleViewModel();
        }

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always defers to the
		/// base view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingScheduleView));
			this.SuspendLayout();
			// 
			// RecordingScheduleView
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "RecordingScheduleView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Methods
	}
}
