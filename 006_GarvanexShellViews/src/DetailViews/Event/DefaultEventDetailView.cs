/*
 * Builds the page for event types that have no settings of their own: a read-only event type box
 * with a button to change it, an editable title and a source box with a button to pick it. The
 * controls are laid out top to bottom in a scrolling panel. The bindings are made only when a view
 * model is bound and are dropped when it is unbound. The event type and its command come from the
 * parent editor's view model, and everything else comes from the page's EventDetailViewModel.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of an event type without settings of its own: its type, title and source. The
    /// plain pages of the other event types derive from it.
    /// </summary>
    public class DefaultEventDetailView : GarvanexXtraView
    {
        private readonly GarvanexIconEditBox _eventType;
        private readonly GarvanexTextBox _title;
        private readonly GarvanexIconEditBox _source;

        public DefaultEventDetailView()
        {
            _eventType = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_eventType", Caption = Resources.ScheduledEventDetailView_EventType_Caption };
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_title", Caption = Resources.ScheduledEventDetailView_Title_Caption };
            _source = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_source", Caption = Resources.ScheduledEventDetailView_Source_Caption };
            // The prompt is what the type box shows when it has no value.
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            var layout = new FlowLayoutPanel { Name = "_layout", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[] { _eventType, _title, _source });
            Controls.Add(layout);
            // The name is taken from the runtime type, so a derived page gets its own class name
            // rather than this one.
            Name = GetType().Name;

            ViewModelBinding += View_ViewModelBinding;
            // Clearing on unbind keeps bindings to an old view model from piling up under the next
            // one.
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast expects an EventDetailViewModel whose parent is an EventViewModel. Any
            // other view model throws here.
            var viewModel = (EventDetailViewModel)ViewModel;
            // The event type and its selection belong to the editor, not to the page.
            var parent = (EventViewModel)viewModel.ParentViewModel;

            ControlBindings.AddOneWayBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, parent, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, parent.SelectEventTypeCommand);
            // The page checks the type: bound to it too, the type's box shows the page's error.
            ControlBindings.AddOneWayBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.Tag, viewModel, x => x.EventType);

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            // System events keep their title.
            ControlBindings.AddOneWayBinding(_title.TextEdit, x => x.ReadOnly, viewModel, x => x.IsSystem);

            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // FieldNames maps each property name to the caption the user sees.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(viewModel.SourceId)] = _source.Caption;
            // The error manager reads validation errors from the bound view model and shows them
            // on the matching controls.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }
    }
}
