/*
 * Creates one OpcClientConfigViewModel for the whole view and registers a Details page whose
 * activator wraps it in a "Details" category view model.
 */
using Garvanex.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
  public partial class OpcClientConfigView : CsObjectView
  {
    #region Methods

    public OpcClientConfigView()
    {
      InitializeComponent();

      var vm = new OpcClientConfigViewModel();

      ViewInfos.Add(PageViewType.Details, new ViewInfo
      {
        Text = Resources.OpcClientConfigView_Text,
        Image = ImageHelper.GetImage16(ImageType.OpcIcon),
        Activator = () => new OpcClientConfigDetailPageView
        {
          ViewModel = new GarvanexPageViewModelCategoryWrapper(vm, "Details"),
          Margin = new System.Windows.Forms.Padding(0)
        }
      });

      // Assigned after the page is registered.
      ViewModel = vm;
    }

    #endregion Methods
  }
}
