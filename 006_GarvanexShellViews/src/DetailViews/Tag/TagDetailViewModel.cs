using System.Drawing;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Tag
{
    /// <summary>
    /// Edits one tag: its title (not blank), colour and whether it is for licence-plate and for
    /// face subjects. Load copies them in, Save writes them back.
    /// </summary>
    public class TagDetailViewModel : ColoredResourceDetailViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// All the tag's flags; only Lpr and Fr are edited, other bits pass from Load to Save.
        /// </summary>
        private CentralServer.Tag.Flags _flags;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsLpr
        {
            get { return _flags.HasFlag(CentralServer.Tag.Flags.Lpr); }
            set { SetFlag(CentralServer.Tag.Flags.Lpr, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsFr
        {
            get { return _flags.HasFlag(CentralServer.Tag.Flags.Fr); }
            set { SetFlag(CentralServer.Tag.Flags.Fr, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var tag = (CentralServer.Tag)resource;
            LoadTitleAndColor(tag.Title, tag.ArgbColor);
            _flags = tag.TagFlags;

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var tag = (CentralServer.Tag)resource;
            tag.Title = Title;
            tag.ArgbColor = Color.ToArgb();
            tag.TagFlags = _flags;
        }

        private void SetFlag(CentralServer.Tag.Flags flag, bool value)
        {
            if (EnumHelpers.SetFlag(ref _flags, flag, value))
            {
                Update();
            }
        }
    }
}
