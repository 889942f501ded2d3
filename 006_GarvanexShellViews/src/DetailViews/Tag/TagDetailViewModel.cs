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
    public class TagDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private Color _color;
        /// <summary>
        /// All the tag's flags; only Lpr and Fr are edited, other bits pass from Load to Save.
        /// </summary>
        private CentralServer.Tag.Flags _flags;
        private string _title;

        public TagDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color Color
        {
            get { return _color; }
            set { SetField2(ref _color, value); }
        }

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
            _title = tag.Title;
            _color = Color.FromArgb(tag.ArgbColor);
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
