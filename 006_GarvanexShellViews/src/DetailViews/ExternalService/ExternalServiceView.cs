/*
 * Builds the shell view for an external service and the view model that decides which of its pages
 * are shown. The view registers one ViewInfo per PageViewType. Each Activator creates a fresh page
 * view with a new view model only when it is called. The view model registers a PageViewModelInfo
 * for each page type, and every one routes its visibility through IsPageVisible. As a result, a
 * Camio service, an ActiveGuard service and any other service type each see a fixed set of pages
 * chosen from the object's ServiceType.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;

  using Garvanex.Infrastructure.Bindings;
  using Garvanex.Shell.Helpers;
  using Garvanex.Views;
  using Garvanex.Shell.Views.DetailViews.ExternalService.Camio;
  using Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard;

  public class ExternalServiceView : CsObjectView
  {
    public ExternalServiceView()
    {
      InitializeComponent();

      // Only the Details page is wrapped in a ViewWrapper carrying its own caption. The other
      // activators return the page view directly.
      ViewInfos.Add(
        PageViewType.Details,
        new ViewInfo
        {
          Text = Properties.Resources.ExternalServiceView_Text,
          Image = ImageHelper.GetImage16(ImageType.ExternalService),
          Activator = () =>
          {
            var result = new ViewWrapper();
            result.View = new ExternalServiceDetailView { ViewModel = new ExternalServiceDetailViewModel(), Margin = new Padding(0) };
            result.Caption = Properties.Resources.ExternalServiceView_Caption;

            return result;
          }
        });

      // The Camio details page uses the same Text and image as the generic Details page, so only
      // the visibility rules tell them apart in the page list.
      ViewInfos.Add(
        PageViewType.CamioDetails,
        new ViewInfo
        {
          Text = Properties.Resources.ExternalServiceView_Text,
          Image = ImageHelper.GetImage16(ImageType.ExternalService),
          Activator = () =>
          {
            // Each activation creates a new view model, so no page state is shared between two
            // activations.
            return new CamioExternalServiceDetailView { ViewModel = new CamioExternalServiceDetailViewModel(), Margin = new Padding(0) };
          }
        });

      ViewInfos.Add(
       PageViewType.CamioCameras,
       new ViewInfo
       {
         Text = Properties.Resources.ExternalServiceCamioCameras_Text,
         Image = ImageHelper.GetImage16(ImageType.CameraDevice),
         Activator = () =>
         {
           return new CamioCamerasPageView { ViewModel = new CamioCamerasPageViewModel(), Margin = new Padding(0) };
         }
       });

      // The events page uses the NumericEvent image, while the cameras page above uses the camera
      // image.
      ViewInfos.Add(
        PageViewType.CamioEvents,
        new ViewInfo
        {
          Text = Properties.Resources.ExternalServiceCamioEvents_Text,
          Image = ImageHelper.GetImage16(ImageType.NumericEvent),
          Activator = () =>
          {
            return new CamioEventsPageView { ViewModel = new CamioEventsPageViewModel(), Margin = new Padding(0) };
          }
        });


      ViewInfos.Add(
        PageViewType.ActiveGuardDetails,
        new ViewInfo
        {
          Text = Properties.Resources.ExternalServiceView_Text,
          Image = ImageHelper.GetImage16(ImageType.ExternalService),
          Activator = () =>
          {
            return new ActiveGuardExternalServiceDetailView { ViewModel = new ActiveGuardExternalServiceDetailViewModel(), Margin = new Padding(0) };
          }
        });

      // This page takes its Text from the same ExternalServiceCamioEvents_Text resource as the
      // Camio events page.
      ViewInfos.Add(
       PageViewType.ActiveGuardEvents,
       new ViewInfo
       {
         Text = Properties.Resources.ExternalServiceCamioEvents_Text,
         Image = ImageHelper.GetImage16(ImageType.NumericEvent),
         Activator = () =>
         {
           return new ActiveGuardEventsPageView { ViewModel = new ActiveGuardEventsPageViewModel(), Margin = new Padding(0) };
         }
       });

      // The view model is assigned only after every ViewInfo has been added.
      this.ViewModel = new ExternalServiceViewModel();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components = null;

    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // ExternalServiceView
            // 
            this.Name = "ExternalServiceView";
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }

  /// <summary>
  /// Works on ExternalService objects from the Configuration database.
  /// </summary>
  public class ExternalServiceViewModel : ResourceViewModel<CentralServer.ExternalService>
  {
    public ExternalServiceViewModel()
      : base(CentralServer.DatabaseType.Configuration)
    {
      // IsVisibleDelegate is a closure evaluated later, so visibility follows the ServiceType the
      // current CsObject has at that time, not at construction.
      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.Details)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.Details)
        });

          /* Camio */
      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.CamioDetails)
        {
          IsVisibleDelegate =  () => IsPageVisible(PageViewType.CamioDetails)
        });

      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.CamioCameras)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.CamioCameras)
        });

      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.CamioEvents)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.CamioEvents)
        });

      /* ActiveGuard */
      PageViewModelInfos.Register(
       new PageViewModelInfo(PageViewType.ActiveGuardDetails)
       {
         IsVisibleDelegate = () => IsPageVisible(PageViewType.ActiveGuardDetails)
       });

      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.ActiveGuardEvents)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.ActiveGuardEvents)
        });


     // This page type and RelatedResources are shown only through the ActiveGuard or fallback sets
     // in IsPageVisible.
     PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.ExternalServiceEventsAndActions)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.ExternalServiceEventsAndActions)
        });

      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.RelatedResources)
        {
          IsVisibleDelegate = () => IsPageVisible(PageViewType.RelatedResources)
        });
    }

    /// <summary>
    /// Case-insensitive checks pick one of three page sets, and the first match wins. For example,
    /// a Camio service sees only CamioDetails, CamioCameras and CamioEvents, and not Details or
    /// RelatedResources.
    /// </summary>
    private bool IsPageVisible(PageViewType pageViewType)
    {
              if (string.Equals(CsObject.ServiceType, CentralServer.ExternalService.CamioServiceType, StringComparison.OrdinalIgnoreCase))
        return new[] { PageViewType.CamioDetails, PageViewType.CamioCameras, PageViewType.CamioEvents }.Contains(pageViewType);
      // ActiveGuard shares RelatedResources with the fallback set but not its generic Details
      // page.
      if (string.Equals(CsObject.ServiceType, CentralServer.ExternalService.ActiveGuardServiceType, StringComparison.OrdinalIgnoreCase))
        return new[] { PageViewType.ActiveGuardDetails, PageViewType.ActiveGuardEvents, PageViewType.RelatedResources }
          .Contains(pageViewType);

      // Any ServiceType matching neither constant, with any casing, gets the generic Details,
      // ExternalServiceEventsAndActions and RelatedResources pages.
      return new[] { PageViewType.Details, PageViewType.ExternalServiceEventsAndActions, PageViewType.RelatedResources }.Contains(pageViewType);
    }
  }
}
