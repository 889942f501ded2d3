using System.ComponentModel;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that pops its target up in the clients, or on a video wall's screen and
    /// viewport when a wall is chosen. The wall is kept in the action's ResourceParameterId, the
    /// screen and viewport in its <see cref="PopupObjectData"/>, shown one above their stored
    /// values (0: any).
    /// </summary>
    public class PopupObjectActionDetailViewModel : ActionDetailViewModel
    {
        private readonly BindingList<ILookupEntry> _screens = new BindingList<ILookupEntry>();
        private IResource _videoWall;
        private int _screenDisplayIndex;
        private int _viewPortId;

        public PopupObjectActionDetailViewModel()
            : base(ActionTypes.PopupObjectAction, UseOption.Required)
        {
            RegisterProperty((PopupObjectActionDetailViewModel x) => x.VideoWallTitle);
            RegisterProperty((PopupObjectActionDetailViewModel x) => x.RecordingProfileImage);
            ChangeVideoWallCommand = new HardCommand(ExecuteChangeVideoWallCommand, null);
            RegisterCommand(ChangeVideoWallCommand);
            AddValidationRule(() => ViewPortId, () => this, x => x.ViewPortId >= 0,
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        /// <summary>Opens the video wall picker.</summary>
        public ICommand ChangeVideoWallCommand { get; private set; }

        /// <summary>The wall the object pops up on; null: in the clients.</summary>
        public IResource VideoWall
        {
            get => _videoWall;
            set
            {
                if (!SetProperty2(ref _videoWall, value, nameof(VideoWall)))
                {
                    return;
                }

                // Another wall has other screens: the choice starts again at "any".
                ScreenDisplayIndex = 0;
                LoadScreens();
            }
        }

        public string VideoWallTitle => _videoWall != null ? _videoWall.GetDisplayTitle() : Resources.None;

        /// <summary>The chosen wall's icon.</summary>
        public Image RecordingProfileImage => _videoWall?.GetImage16();

        /// <summary>The chosen wall's screens, keyed one above their numbers.</summary>
        public BindingList<ILookupEntry> Screens => _screens;

        [TrackChanges]
        public int ScreenDisplayIndex
        {
            get => _screenDisplayIndex;
            set => SetField2(ref _screenDisplayIndex, value);
        }

        [TrackChanges]
        public int ViewPortId
        {
            get => _viewPortId;
            set => SetField2(ref _viewPortId, value);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type is left alone.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            var data = action.ActionType == MyActionType ? ParameterHelper.Decode<PopupObjectData>(action) : new PopupObjectData();
            _videoWall = action.ActionType != MyActionType || action.ResourceParameterId == 0
                ? null
                : Globals.CurrentSession.DataReader.GetCachedItem<Resource>(action.ResourceParameterId);
            LoadScreens();
            _screenDisplayIndex = data.ScreenId + 1;
            _viewPortId = data.ViewPortId + 1;
            TrackChanges(() => _videoWall);
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            action.ResourceParameterId = _videoWall?.Id ?? 0;
            ParameterHelper.Encode(new PopupObjectData
            {
                // Without a wall there is no screen or viewport to keep.
                ScreenId = _videoWall != null ? _screenDisplayIndex - 1 : -1,
                ViewPortId = _videoWall != null ? _viewPortId - 1 : -1,
            }, action);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.ActionDetailViewModel_GenerateTitle_Format,
                GetTarget()?.Title, Garvanex.Data.Localization.Utils.GetDisplayName(MyActionType));
        }

        private void ExecuteChangeVideoWallCommand()
        {
            var id = _videoWall?.Id ?? 0;
            if (Utils.SelectResource<CentralServer.VideoWall>(ref id, true))
            {
                VideoWall = id != 0 ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(id) : null;
            }
        }

        private void LoadScreens()
        {
            _screens.Clear();
            if (_videoWall == null)
            {
                return;
            }

            var wall = Globals.CurrentSession.DataManager.LoadObjectEx<CentralServer.VideoWall>(_videoWall.Id);
            foreach (var screen in wall.GetScreens())
            {
                _screens.Add(new LookupEntry<int>(screen.Id + 1, screen.Id + 1 + " - " + screen.Title));
            }
        }
    }
}
