/*
 * Binds the editors built by InitializeComponent to a DataSourceEventDetailViewModel and its
 * parent EventViewModel whenever a view model is attached, and drops those bindings when it is
 * detached. The event type editor and its button bind to the parent, while the title, source and
 * event id editors bind to this view model. The source gets a one-way text binding and a one-way
 * image binding, both driven by SourceId.
 */
namespace Garvanex.Shell.Views.DetailViews.Event;

using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

public partial class DataSourceEventDetailView : GarvanexXtraView
{
    public DataSourceEventDetailView()
    {
        InitializeComponent();
        _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
        ViewModelBinding += View_ViewModelBinding;
        ViewModelUnbinding += View_ViewModelUnbinding;
    }

    private void View_ViewModelBinding(object sender, EventArgs e)
    {
        // The cast throws if the attached ViewModel is any other type.
        DataSourceEventDetailViewModel viewModel = (DataSourceEventDetailViewModel)ViewModel;

        // VIEW BINDINGS

        ControlBindings.AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, l => l.EditValue, (EventViewModel)viewModel.ParentViewModel, p => p.EventType,
            x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
            dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
        // The event type is read from and chosen on the parent EventViewModel, not on this view
        // model.
        ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

        ControlBindings.AddBinding(_title.TextEdit, l => l.EditValue, viewModel, p => p.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

        // A SourceId of 0 shows the empty-source resource text; any other id is shown through the
        // resource display name formatter.
        ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, l => l.EditValue, viewModel, p => p.SourceId,
            x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

        // A SourceId of 0 clears the icon. Otherwise the 16-pixel image is chosen by the
        // resource's image type, which is looked up in the current session's data cache, and it is
        // refreshed whenever SourceId changes.
        ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit, l => l.Image, viewModel, p => p.SourceId,
            x => x == default(int) ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));

        ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

        ControlBindings.AddBinding(_eventId.TextEdit, l => l.EditValue, viewModel, p => p.Text, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

        // Stores the event id editor's caption in FieldNames under the Text property name.
        viewModel.FieldNames[nameof(viewModel.Text)] = _eventId.Caption;

        ControlBindings.Register(new DxPropertyErrorManager(this)
        {
            DataSource = ViewModel
        });
    }

    private void View_ViewModelUnbinding(object sender, EventArgs e)
    {
        // Removes every binding added in View_ViewModelBinding, so a later rebind does not stack
        // duplicate bindings.
        ControlBindings.Clear();
    }
}
