/*
 * Binds a VCA event's detail editors to VcaEventDetailViewModel when a view model is attached, and
 * clears all bindings when it is detached. The event-type field and its button bind to the parent
 * view model, not to vm. The source field shows an empty-source text and no icon when SourceId is
 * 0; otherwise it shows a display name and a 16-pixel icon looked up in the session cache. The VCA
 * field displays VcaTitle, and the reload button is visible only while HasServer is true.
 */
using System;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class VcaEventDetailView : GarvanexXtraView
    {
        public VcaEventDetailView()
        {
            InitializeComponent();

            // This prompt appears while no event type is chosen.
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // These handlers run on every bind and unbind, so the bindings always follow the
            // current view model.
            ViewModelBinding += VcaEventDetailView_ViewModelBinding;
            ViewModelUnbinding += VcaEventDetailView_ViewModelUnbinding;
        }

        private void VcaEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            VcaEventDetailViewModel vm = (VcaEventDetailViewModel) ViewModel;

            ControlBindings.AddBinding(
                _eventType.GarvanexIconTextEditButton.IconTextEdit, 
                x => x.EditValue, 
                vm.ParentViewModel, 
                x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), null);

            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, vm.ParentViewModel.SelectEventTypeCommand);

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.EditValue,
                vm,
                x => x.Title, null, null);

            // A SourceId of 0 means no source, so the empty-source text is shown instead of a
            // formatted display name.
            ControlBindings.AddOneWayBinding(
                _source.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                vm,
                x => x.SourceId,
                x => ((int)x) == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // This binding reacts to property-change notifications, so the icon changes with the
            // source; the image type is found through the current session's data reader cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                _source.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                vm,
                x => x.SourceId,
                x => ((int)x) == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType((int)x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, vm.ChangeSourceCommand);

            ControlBindings.AddCommandBinding(_reload, vm.LoadServerDataCommand);

                ControlBindings.AddBinding(
                    _reload,
                    x => x.Visible,
                    vm,
                    x => x.HasServer, null, null);

            ControlBindings.AddCommandBinding(_vca.GarvanexIconTextEditButton.SimpleButton, vm.SelectVcaRuleCommand);
            // The shown text always comes from vm.VcaTitle; VcaId only decides when the binding
            // refreshes.
            ControlBindings.AddOneWayBinding(
                _vca.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                vm,
                x => x.VcaId,
                x => vm.VcaTitle);

            // The error manager takes the view model as its data source and shows its validation
            // results on these controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // The VcaId key in the view model's FieldNames is set to the caption of the VCA
            // editor.
            vm.FieldNames["VcaId"] = _vca.Caption;
        }

        private void VcaEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            VcaEventDetailViewModel vm = (VcaEventDetailViewModel) ViewModel;
            // Clear removes every binding registered above, including the error manager.
            ControlBindings.Clear();
        }
    }
}
