/*
 * Lays out a title box, two read-only icon boxes for the channel and the PTZ tour, each with a
 * picker button, and a reload button. OnBindViewModel binds them to
 * ActivatePtzTourActionDetailViewModel. The title is bound to Title, the channel box shows the
 * resource named by TargetId, and the tour box shows only the title of PtzTour. Channel and tour
 * therefore change only through the view model's commands.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the activate-PTZ-tour action: its title, its channel and the tour, chosen from the
    /// channel's tours by the tour field's button (Reload reads them again).
    /// </summary>
    public class ActivatePtzTourActionDetailView : ActionDetailView
    {
        private readonly GarvanexTextBox _title = new GarvanexTextBox { Name = "_title", Caption = "Title", IsDescriptionVisible = false };
        private readonly GarvanexIconEditBox _target = new GarvanexIconEditBox { Name = "_target", Caption = "Channel", IsButtonVisible = true, IsDescriptionVisible = false };
        private readonly GarvanexIconEditBox _ptzTour = new GarvanexIconEditBox { Name = "_ptzTour", Caption = "PTZ tour", IsButtonVisible = true, IsDescriptionVisible = false };
        private readonly GarvanexSimpleButton _reload = new GarvanexSimpleButton { Name = "_reload", Text = "Reload tours" };

        public ActivatePtzTourActionDetailView()
        {
            // Read-only, so channel and tour can be changed only by the picker buttons and never
            // by typing.
            _target.IconTextEditProperties.ReadOnly = true;
            _ptzTour.IconTextEditProperties.ReadOnly = true;
            // Caps the edit width of all three boxes at 380 pixels.
            _title.EditMaximumSize = _target.EditMaximumSize = _ptzTour.EditMaximumSize = new System.Drawing.Size(380, 0);
            AddFields(_title, _target, _ptzTour, _reload);
        }

        protected override void OnBindViewModel()
        {
            var viewModel = (ActivatePtzTourActionDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);
            // The binding is one-way with a converter: the box shows PtzTour's title, or nothing
            // when PtzTour is null.
            ControlBindings.AddOneWayBinding(_ptzTour.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.PtzTour, x => x?.Title);
            ControlBindings.AddCommandBinding(_ptzTour.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectPtzTourCommand);
            ControlBindings.AddCommandBinding(_reload, viewModel.ReloadCommand);
            // Maps the property name PtzTour to the caption shown on the form.
            viewModel.FieldNames["PtzTour"] = _ptzTour.Caption;
        }
    }
}
