/*
 * Dialog model that pairs a channel's video view model with an imaging view model, takes its
 * caption from the channel's title, and closes with a true result when OK runs.
 */
using System.Drawing;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    public class ImagingDialogViewModel : DialogViewModel
    {
        public ImagingDialogViewModel(VideoViewModel videoViewModel, ImagingViewModel imagingViewModel)
        {
            // Both videoViewModel and its Channel must be non-null, because the title is read
            // before anything is stored.
            Caption = videoViewModel.Channel.Title;
            VideoViewModel = videoViewModel;
            ImagingViewModel = imagingViewModel;

            // Running OkCommand calls Close(true).
            this.SetCommand(x => x.OkCommand, new HardCommand(() => Close(true)));
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_16_channels; }
        }

        public ImagingViewModel ImagingViewModel { get; private set; }

        public ICommand OkCommand { get; private set; }

        public VideoViewModel VideoViewModel { get; private set; }
    }
}
