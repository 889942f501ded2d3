namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    partial class SystemUpgradeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer _timer;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Size = new System.Drawing.Size(720, 60);
            // 
            // _timer
            // 
            this._timer.Interval = 5000;
            // 
            // SystemUpgradeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemUpgradeView";
            this.Size = new System.Drawing.Size(1080, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
