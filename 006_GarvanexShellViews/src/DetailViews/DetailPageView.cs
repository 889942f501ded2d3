/*
 * Scrollable detail page whose inherited Panel is docked top and auto-sizes to its content inside
 * the inherited scroll container, then is moved back to the origin once loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews {
	public class DetailPageView : ScrollableView, IView {
		private System.ComponentModel.IContainer components;

		public DetailPageView() {
			InitializeComponent();
		}

		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );
			// Set after base.OnLoad runs, so the panel ends at the container's top-left corner.
			Panel.Location = new Point( 0, 0 );
		}

		public virtual object ViewModel { get; set; }

		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			( ( System.ComponentModel.ISupportInitialize )( this.Panel ) ).BeginInit();
			this.ScrollableControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.AutoSize = true;
			this.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.MinimumSize = new System.Drawing.Size( 400, 0 );
			this.Panel.Padding = new System.Windows.Forms.Padding( 10 );
			this.Panel.Size = new System.Drawing.Size( 654, 20 );
			// 
			// ScrollableControl
			// 
			this.ScrollableControl.Control = this.Panel;
			this.ScrollableControl.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			this.ScrollableControl.Size = new System.Drawing.Size( 654, 416 );
			// 
			// DetailPageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DetailPageView";
			this.Size = new System.Drawing.Size( 654, 416 );
			( ( System.ComponentModel.ISupportInitialize )( this.Panel ) ).EndInit();
			this.ScrollableControl.ResumeLayout( false );
			this.ScrollableControl.PerformLayout();
			this.ResumeLayout( false );

		}
	}
}
