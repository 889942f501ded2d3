namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers {
  partial class MessageHandlerDialogView {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageHandlerDialogView));
      this.SuspendLayout();
      // 
      // LeftCommandPanel
      // 
      resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
      // 
      // MessageHandlerDialogView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "StorageDialogView";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
