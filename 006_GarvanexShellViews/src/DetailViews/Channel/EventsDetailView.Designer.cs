using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class EventsDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsDetailView));
            this._events = new UserEventsTableView();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _events
            // 
            resources.ApplyResources(this._events, "_events");
            this._events.Name = "_events";
            // 
            // EventsDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._events);
            this.Name = "EventsDetailView";
            this.Controls.SetChildIndex(this.ScrollableControl, 0);
            this.Controls.SetChildIndex(this._events, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UserEventsTableView _events;
    }
}
