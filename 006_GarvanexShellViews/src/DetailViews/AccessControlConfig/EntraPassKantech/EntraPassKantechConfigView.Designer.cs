using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech
{
  public partial class EntraPassKantechConfigView : GarvanexXtraView
  {
    private System.ComponentModel.IContainer components = null;
    private GarvanexTableLayoutPanel _table;
    private GarvanexTextBox _host;
    private GarvanexTextBox _port;
    private GarvanexTextBox _username;
    private GarvanexCheckedPasswordBox2 _password;
    private GarvanexTextBox _apiKey;
    private GarvanexCheckBox _https;
    private GarvanexTextBox _tempUnlockTime;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntraPassKantechConfigView));
      _table = new GarvanexTableLayoutPanel();
      _https = new GarvanexCheckBox();
      _apiKey = new GarvanexTextBox();
      _host = new GarvanexTextBox();
      _port = new GarvanexTextBox();
      _username = new GarvanexTextBox();
      _password = new GarvanexCheckedPasswordBox2();
      _tempUnlockTime = new GarvanexTextBox();
      _table.SuspendLayout();
      _https.CheckEditProperties.BeginInit();
      _apiKey.TextEditProperties.BeginInit();
      _host.TextEditProperties.BeginInit();
      _port.TextEditProperties.BeginInit();
      _username.TextEditProperties.BeginInit();
      _password.CheckEditProperties.BeginInit();
      _password.TextEdit1Properties.BeginInit();
      _password.TextEdit2Properties.BeginInit();
      _tempUnlockTime.TextEditProperties.BeginInit();
      SuspendLayout();
      // 
      // _table
      // 
      resources.ApplyResources(_table, "_table");
      _table.BackColor = System.Drawing.Color.Transparent;
      _table.Controls.Add(_tempUnlockTime, 0, 5);
      _table.Controls.Add(_https, 0, 6);
      _table.Controls.Add(_apiKey, 0, 4);
      _table.Controls.Add(_host, 0, 0);
      _table.Controls.Add(_port, 0, 1);
      _table.Controls.Add(_username, 0, 2);
      _table.Controls.Add(_password, 0, 3);
      _table.LineColor = System.Drawing.Color.Empty;
      _table.LineWidth = 0F;
      _table.Name = "_table";
      // 
      // _https
      // 
      resources.ApplyResources(_https, "_https");
      _https.Checked = false;
      _https.CheckEditProperties.Caption = resources.GetString("_https.CheckEditProperties.Caption");
      _https.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      _https.IsDescriptionVisible = true;
      _https.Name = "_https";
      // 
      // _apiKey
      // 
      resources.ApplyResources(_apiKey, "_apiKey");
      _apiKey.EditMaximumSize = new System.Drawing.Size(380, 0);
      _apiKey.Name = "_apiKey";
      // 
      // _host
      // 
      resources.ApplyResources(_host, "_host");
      _host.EditMaximumSize = new System.Drawing.Size(380, 0);
      _host.Name = "_host";
      // 
      // _port
      // 
      resources.ApplyResources(_port, "_port");
      _port.EditMaximumSize = new System.Drawing.Size(380, 0);
      _port.Name = "_port";
      // 
      // _username
      // 
      resources.ApplyResources(_username, "_username");
      _username.EditMaximumSize = new System.Drawing.Size(380, 0);
      _username.Name = "_username";
      // 
      // _password
      // 
      resources.ApplyResources(_password, "_password");
      _password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
      _password.EditMaximumSize = new System.Drawing.Size(380, 0);
      _password.IsDescriptionVisible = true;
      _password.IsPanelAutoDisabled = false;
      _password.IsReenterPasswordEnabled = false;
      _password.Name = "_password";
      _password.TextEdit1Properties.UseChangedBackColor = true;
      _password.TextEdit2Properties.UseChangedBackColor = true;
      // 
      // _tempUnlockTime
      // 
      resources.ApplyResources(_tempUnlockTime, "_tempUnlockTime");
      _tempUnlockTime.EditMaximumSize = new System.Drawing.Size(380, 0);
      _tempUnlockTime.Name = "_tempUnlockTime";
      // 
      // EntraPassKantechConfigView
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(_table);
      Name = "EntraPassKantechConfigView";
      _table.ResumeLayout(false);
      _table.PerformLayout();
      _https.CheckEditProperties.EndInit();
      _apiKey.TextEditProperties.EndInit();
      _host.TextEditProperties.EndInit();
      _port.TextEditProperties.EndInit();
      _username.TextEditProperties.EndInit();
      _password.CheckEditProperties.EndInit();
      _password.TextEdit1Properties.EndInit();
      _password.TextEdit2Properties.EndInit();
      _tempUnlockTime.TextEditProperties.EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
