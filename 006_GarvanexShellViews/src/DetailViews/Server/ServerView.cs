/*
 * Hosts a server object in the shell: it registers a Details page that is built on demand with its
 * own detail view model, and attaches a ServerViewModel.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public class ServerView : CsObjectView
	{
		private IContainer components;

		public ServerView()
		{
			InitializeComponent();
			// The Activator lambda defers building the detail view and its view model until the
			// page is opened.
			ViewInfos.Add(PageViewType.Details, new ViewInfo { Text = Resources.ServerView_Text, Image = ImageHelper.GetImage16(ImageType.Server), Activator = () => new ViewWrapper { View = new ServerDetailView { ViewModel = new ServerDetailViewModel() }, Caption = Resources.ServerView_Caption } });
			ViewModel = new ServerViewModel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleMode = AutoScaleMode.Inherit;
			Name = "ServerView";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
