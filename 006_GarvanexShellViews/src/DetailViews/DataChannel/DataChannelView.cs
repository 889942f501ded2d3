/*
 * Hosts a data channel in a page view: the constructor registers a lazily built Details page and
 * installs a DataChannelViewModel as the view model.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using System;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelView : CsObjectView
    {
        /* Public Methods */

        public DataChannelView()
        {
            InitializeComponent();

            // Nothing is built until the activator is called. Each call creates a new
            // DataChannelDetailView with its own DataChannelDetailViewModel and no margin.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.ConfigChannel),
                Activator = () =>
                {
                    return new ViewWrapper
                    {
                        View = new DataChannelDetailView { ViewModel = new DataChannelDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                        Caption = Properties.Resources.Caption_Details,
                    };
                }
            });

            // Assigned after the Details page is registered, so the page is already known when the
            // view model is set.
            ViewModel = new DataChannelViewModel();
        }

        /* Components */

        #region Construction and Destruction

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;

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

        #endregion
    }
}
