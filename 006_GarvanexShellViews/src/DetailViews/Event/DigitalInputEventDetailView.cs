/*
 * Shows a digital-input event's settings and keeps them in step with a
 * DigitalInputEventDetailViewModel. The constructor sets up the input and mode lookup editors
 * once. The ViewModelBinding handler then binds the event type through the parent EventViewModel,
 * binds the title and source, fills both lookups from the view model's lists and registers an
 * error manager. ViewModelUnbinding clears everything that handler added.
 */
using System;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class DigitalInputEventDetailView : Controls.Controls.GarvanexXtraView
    {
        public DigitalInputEventDetailView()
        {
            InitializeComponent();

            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_input.LookUpEdit.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_input.LookUpEdit.Properties);
            // EmptyValue is string.Empty because the view model uses an empty InputId or ModeId to
            // mean "nothing chosen", and that value is shown with the "none" resource text.
            _input.LookUpEdit.HandleEmptyText = true;
            _input.LookUpEdit.HandleNotInList = true;
            _input.LookUpEdit.EmptyText = Properties.Resources.DigitalInput_none;
            _input.LookUpEdit.EmptyValue = string.Empty;
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_mode.LookUpEdit.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(_mode.LookUpEdit.Properties);
            _mode.LookUpEdit.HandleEmptyText = true;
            _mode.LookUpEdit.HandleNotInList = true;
            _mode.LookUpEdit.EmptyText = Properties.Resources.DigitalInputMode_none;
            _mode.LookUpEdit.EmptyValue = string.Empty;

            // Binding runs on every ViewModelBinding event, and the matching clear runs on every
            // ViewModelUnbinding event, so a view can be rebound to another view model.
            ViewModelBinding += DigitalInputEventDetailView_ViewModelBinding;
            ViewModelUnbinding += DigitalInputEventDetailView_ViewModelUnbinding;
        }

        private void DigitalInputEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // This cast assumes the bound view model is a DigitalInputEventDetailViewModel whose
            // ParentViewModel is an EventViewModel; any other type throws InvalidCastException.
            var vm = (DigitalInputEventDetailViewModel)ViewModel;

            // Event Type
            ControlBindings
                .AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (EventViewModel)vm.ParentViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings
                .AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)vm.ParentViewModel).SelectEventTypeCommand);

            ControlBindings
                .AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            // This binding is one-way. A SourceId of 0 means no source and shows the empty-source
            // text; any other id is formatted as a resource display name.
            ControlBindings
                .AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.SourceId, x => x == 0 ? Properties.Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon is recomputed whenever SourceId changes. When SourceId is 0 it becomes
            // default (no image); otherwise its image type is looked up in the session cache.
            ControlBindings
                .AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.SourceId, x =>
                {
                    return x != 0
                        ? ImageHelper.GetImage16(Shell.Helpers.CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : default;
                });
            ControlBindings
                .AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, vm.ChangeSourceCommand);

            // The lookup's DataSource is built from vm.Inputs at bind time and set before the
            // EditValue binding, so the bound InputId can be matched to an entry.
            _input.LookUpEdit.Properties.DataSource = vm.Inputs.ToLookupEntryList(x => x.Id, new Garvanex.Data.Formatters.IdTitlePairFormatter());
            // An InputId that is not in the list is displayed using vm.InputTitle, the title
            // stored with the event.
            _input.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.InputTitle);
            ControlBindings
                .AddBinding(_input.LookUpEdit, x => x.EditValue, vm, x => x.InputId);

            _mode.LookUpEdit.Properties.DataSource = vm.Modes.ToLookupEntryList(x => x.Id, new Garvanex.Data.Formatters.IdTitlePairFormatter());
            _mode.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.ModeTitle);
            ControlBindings
                .AddBinding(_mode.LookUpEdit, x => x.EditValue, vm, x => x.ModeId);

            // Property names are mapped to the on-screen captions of the two lookups.
            vm.FieldNames[nameof(vm.InputId)] = _input.Caption;
            vm.FieldNames[nameof(vm.ModeId)] = _mode.Caption;
            // The error manager reads its errors from the view model, which owns the validation
            // rules.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel,
            });
        }

        private void DigitalInputEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removing every binding here keeps the next ViewModelBinding from adding duplicates.
            ControlBindings.Clear();
        }
    }
}
