/*
 * Folder container view: registers a Details page and sets a FolderViewModel as its model. The
 * page's activator builds a FolderDetailView with a fresh FolderDetailViewModel and wraps it in a
 * ViewWrapper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    public class FolderView : CsObjectView
    {
		private IContainer components;

        public FolderView()
        {
            InitializeComponent();
            // The activator creates a new view and view model on each call rather than reusing
            // one.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ClipboardText),
                Activator = () =>
                {
					var viewWrapper = new ViewWrapper();
                    // Margin 0 keeps the detail view flush with the wrapper.
                    viewWrapper.View = new FolderDetailView
                    {
                        ViewModel = new FolderDetailViewModel(),
                        Margin = new System.Windows.Forms.Padding(0)                        
                    };
                    viewWrapper.Caption = Resources.Caption_Details;
                    return viewWrapper;
                }
            });
            ViewModel = new FolderViewModel();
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
            Name = "GlobalEventView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
