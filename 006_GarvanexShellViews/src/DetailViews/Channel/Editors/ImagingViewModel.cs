using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <summary>
    /// The imaging settings of a channel's camera, shown in the imaging dialog beside its video.
    /// </summary>
    public class ImagingViewModel : ChangeableViewModel
    {
    }
}
