using System.Windows.Forms;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.MainView
{
    /// <summary>
    /// The first page of the main window: which server the session is connected to and, when the
    /// server's licence grants no features, that the views needing one are not available.
    /// </summary>
    public class BannerViewModel : TableViewBannerViewModel
    {
        public BannerViewModel()
            : base(new InformationViewModel(Application.ProductName, string.Format(Resources.BannerView_Information_Content_Format, Globals.CurrentSession?.Connection.Host)),
                   new LimitiationViewModel(Application.ProductName, Resources.BannerView_Limitation_Content))
        {
            IsLimited = Globals.Features.Count == 0;
        }
    }

    /// <summary>
    /// Shows the <see cref="BannerViewModel"/>.
    /// </summary>
    public class BannerView : TableViewBannerView
    {
        public BannerView()
        {
            ViewModelType = typeof(BannerViewModel);
        }
    }
}
