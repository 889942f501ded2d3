/*
 * The view hosts indicators with one Details page and uses an IndicatorViewModel as its own view
 * model. The page is registered through an activator, so each activation builds a new
 * IndicatorDetailPageView with a new IndicatorDetailViewModel and no margin, along with the page's
 * caption and list icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
	public class IndicatorView : CsObjectView
	{
		private IContainer components = null;

		public IndicatorView()
		{
			InitializeComponent();
			ViewInfos.Add(PageViewType.Details,
				new ViewInfo
				{
					Text = Resources.IndicatorView_Text,
					Image = ImageHelper.GetImage16(ImageType.IndicatorListView),
					Activator = () => new IndicatorDetailPageView { ViewModel = new IndicatorDetailViewModel(), Margin = new Padding(0) }
				});
			ViewModel = new IndicatorViewModel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// GlobalEventView
			// 
			Name = "GlobalEventView";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
