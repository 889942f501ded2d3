/*
 * Plugin settings page with a port box and a device-timestamp check box, bound on load to the view
 * model, with an error manager reading that view model.
 */
namespace Garvanex.Shell.Views.DetailViews.Device.Plugins
{
  public class MobotixVaxAlprOnvifPluginPageView : DetailPageView
  {
    public MobotixVaxAlprOnvifPluginPageView()
    {
      InitializeComponent();
    }
  
    protected override void OnLoad(System.EventArgs e)
    {
      base.OnLoad(e);
      // Runs after the base load, and ViewModel must be a MobotixVaxAlprOnvifPluginPageViewModel
      // or the cast in BindViewModel throws.
      BindViewModel();
    }

    private void BindViewModel()
    {
      var vm = (MobotixVaxAlprOnvifPluginPageViewModel)ViewModel;

      ControlBindings.Register(
        new Controls.Helpers.DxPropertyErrorManager(this)
        {
          DataSource = this.ViewModel,
        });

      // OnPropertyChanged writes each edit to the view model at once, not when focus leaves the
      // control.
      ControlBindings.AddBinding(_port.Edit, edit => edit.EditValue, vm, x => x.Port, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_useDeviceTimestamp.Edit, edit => edit.EditValue, vm, x => x.UseDeviceTimestamp, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);

      // Keys come from nameof, so they follow renames of the view model properties; the values are
      // the captions shown on screen.
      vm.FieldNames[nameof(vm.Port)] = _port.Caption;
      vm.FieldNames[nameof(vm.UseDeviceTimestamp)] = _useDeviceTimestamp.Caption;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobotixVaxAlprOnvifPluginPageView));
      this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
      this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
      this._useDeviceTimestamp = new Garvanex.Controls.UserControls.GarvanexCheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
      this.Panel.SuspendLayout();
      this.ScrollableControl.Panel.SuspendLayout();
      this.ScrollableControl.SuspendLayout();
      this.garvanexTableLayoutPanel1.SuspendLayout();
      this._port.TextEditProperties.BeginInit();
      this._useDeviceTimestamp.CheckEditProperties.BeginInit();
      this.SuspendLayout();
      // 
      // Panel
      // 
      this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
      resources.ApplyResources(this.Panel, "Panel");
      // 
      // ScrollableControl
      // 
      resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
      // 
      // garvanexTableLayoutPanel1
      // 
      resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
      this.garvanexTableLayoutPanel1.Controls.Add(this._useDeviceTimestamp, 0, 1);
      this.garvanexTableLayoutPanel1.Controls.Add(this._port, 0, 0);
      this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
      this.garvanexTableLayoutPanel1.LineWidth = 0F;
      this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
      // 
      // _port
      // 
      resources.ApplyResources(this._port, "_port");
      this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
      this._port.Name = "_port";
      // 
      // _useDeviceTimestamp
      // 
      this._useDeviceTimestamp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_secure.Appearance.BackColor")));
      this._useDeviceTimestamp.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this._useDeviceTimestamp, "_useDeviceTimestamp");
      this._useDeviceTimestamp.Checked = false;
      this._useDeviceTimestamp.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_secure.CheckEditProperties.AutoHeight")));
      this._useDeviceTimestamp.CheckEditProperties.AutoWidth = true;
      this._useDeviceTimestamp.CheckEditProperties.Caption = resources.GetString("_secure.CheckEditProperties.Caption");
      this._useDeviceTimestamp.CheckEditProperties.FullFocusRect = true;
      this._useDeviceTimestamp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
      this._useDeviceTimestamp.IsDescriptionVisible = true;
      this._useDeviceTimestamp.Name = "_useDeviceTimestamp";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MobotixVaxAlprOnvifPluginPageView";
      ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.ScrollableControl.Panel.ResumeLayout(false);
      this.ScrollableControl.Panel.PerformLayout();
      this.ScrollableControl.ResumeLayout(false);
      this.ScrollableControl.PerformLayout();
      this.garvanexTableLayoutPanel1.ResumeLayout(false);
      this.garvanexTableLayoutPanel1.PerformLayout();
      this._port.TextEditProperties.EndInit();
      this._useDeviceTimestamp.CheckEditProperties.EndInit();
      this.ResumeLayout(false);
    }

    #region Fields

    private System.ComponentModel.IContainer components;
    private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
    private Controls.UserControls.GarvanexTextBox _port;
    private Controls.UserControls.GarvanexCheckBox _useDeviceTimestamp;

    #endregion
  }
}
