/*
 * Hosts a GSM modem as a resource view. The constructor registers one Details page and assigns a
 * GsmModemViewModel. The page's activator builds a wrapper around a GsmModemDetailView with its
 * own new GsmModemDetailViewModel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.GsmModem;

public class GsmModemView : CsObjectView
{
    private IContainer components;

    public GsmModemView()
    {
        InitializeComponent();

        // Each call to the activator creates a new wrapper, detail view and detail view model, so
        // pages share no state.
        ViewInfos.Add(PageViewType.Details, new ViewInfo { Text = Resources.Caption_Details, Image = ImageHelper.GetImage16(ImageType.ModemDetail), Activator = () => new global::Garvanex.Views.ViewWrapper { View = new GsmModemDetailView { ViewModel = new GsmModemDetailViewModel(), Margin = new Padding(0) }, Caption = Resources.Caption_Details } });
        ViewModel = new GsmModemViewModel();
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes designer components only on explicit disposal, and only when they exist.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsmModemView));
        this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UserView";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
