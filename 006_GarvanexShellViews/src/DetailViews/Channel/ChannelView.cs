/*
 * Hosts a channel object's views: the constructor registers a Details page whose activator builds
 * a ChannelDetailView with its own ChannelDetailViewModel, then assigns a ChannelViewModel to the
 * view itself. Layout comes from the designer-style InitializeComponent, which applies the
 * resources stored for this type.
 */
using System;
using System.ComponentModel;
using System.Collections.Concurrent;

using CentralServer;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class ChannelView: CsObjectView
    {
        private IContainer components;

        public ChannelView()
        {
            InitializeComponent();

            // Each call to the Activator creates a new view, a new view model and a new wrapper
            // with the details caption.
            ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Shell.Properties.Resources.ChannelView_ChannelView_Text,
                    Image = ImageHelper.GetImage16(ImageType.ImageViewProp),
                    Activator = () => new ViewWrapper
                    {
                        View = new ChannelDetailView
                        {
                            ViewModel = new ChannelDetailViewModel()
                        },
                        Caption = Shell.Properties.Resources.ChannelView_ChannelView_Caption
                    }
                });

            // Assigned after the Details page is registered.
            ViewModel = new ChannelViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here, and only when disposing is true; the
            // base Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelView));
            SuspendLayout();
            // 
            // ChannelView
            // 
            resources.ApplyResources(this, "$this");
            Name = "ChannelView";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
