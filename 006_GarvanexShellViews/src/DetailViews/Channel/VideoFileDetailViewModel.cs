/*
 * Edits the video files a channel plays: a path and a replay delay for the main stream, and the
 * same pair for the substream. Load copies the four values from a DeviceChannel, then resets
 * change tracking and updates state. Save writes them back as entered, without trimming or other
 * changes. Validation requires only the main path and non-negative delays.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video-file page of a channel that plays video files: the file of the main stream and
    /// of the substream, each with the delay before it plays again.
    /// </summary>
    public class VideoFileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private string _path;
        private int _delay;
        /// <summary>
        /// No rule applies to it, so it may be null, empty or spaces, and it is saved as it stands.
        /// </summary>
        private string _substreamPath;
        private int _substreamDelay;

        public VideoFileDetailViewModel()
        {
            // The main stream needs a file; the substream's is optional.
            AddValidationRule(() => Path, () => this, x => !string.IsNullOrWhiteSpace(x.Path),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
            // 0 is accepted; only negative delays are rejected.
            AddValidationRule(() => Delay, () => this, x => x.Delay >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            // Checked even when there is no substream path, so a negative substream delay blocks
            // the page even then.
            AddValidationRule(() => SubstreamDelay, () => this, x => x.SubstreamDelay >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Path
        {
            get { return _path; }
            set { SetField2(ref _path, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Delay
        {
            get { return _delay; }
            set { SetField2(ref _delay, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string SubstreamPath
        {
            get { return _substreamPath; }
            set { SetField2(ref _substreamPath, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int SubstreamDelay
        {
            get { return _substreamDelay; }
            set { SetField2(ref _substreamDelay, value); }
        }

        /// <summary>
        /// The cast throws for anything other than a DeviceChannel; ResetChanges follows all four
        /// assignments.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            Path = channel.VideoFilePath;
            Delay = channel.VideoFileDelay;
            SubstreamPath = channel.VideoFileSubstreamPath;
            SubstreamDelay = channel.VideoFileSubstreamDelay;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            // The path is saved untrimmed, so " a.mp4" keeps its leading space; validation only
            // rejects paths that are entirely blank.
            channel.VideoFilePath = Path;
            channel.VideoFileDelay = Delay;
            channel.VideoFileSubstreamPath = SubstreamPath;
            channel.VideoFileSubstreamDelay = SubstreamDelay;
        }
    }
}
