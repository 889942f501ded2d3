namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Helpers;

    using CentralServer;

    using Properties;

    /// <summary>
    /// Represents a view of access control configuration.
    /// </summary>
    public partial class AccessControlConfigView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #region Private methods

        #region IDisposable interface implementation / override

        /// <summary>
        /// Releases unmanaged resources and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources;
        /// <b>false</b> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GlobalEventView
            // 
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
