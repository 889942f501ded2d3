/*
 * Shows and edits an SMS-received event, one editor per field. The constructor builds the controls
 * and subscribes to the view-model binding events. Binding ties each editor to the view model,
 * taking the event type and its selection command from the parent event view model. The source
 * editor only displays a name and icon derived from SourceId. Field captions and an error manager
 * are then attached to the model, and unbinding clears the bindings.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class SmsMessageReceivedEventDetailView : GarvanexXtraView
    {
        public SmsMessageReceivedEventDetailView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since _eventType is only created there; the prompt
            // shows while no event type is set.
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of another type is bound; the same holds below for
            // ParentViewModel as EventViewModel.
            var model = (SmsMessageReceivedEventDetailViewModel) ViewModel;

            ControlBindings.AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (EventViewModel) model.ParentViewModel,
                x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton,
                ((EventViewModel) model.ParentViewModel).SelectEventTypeCommand,
                BindingOptions.Enabled);
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, x => x.Title);

            // A SourceId of 0 shows the empty-source text; any other id, e.g. 42, is formatted as
            // a resource display name.
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue, model,
                x => x.SourceId,
                x => x == 0 ? Properties.Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The same zero test drives the icon: 0 gives no image, other ids the image for the
            // resource's type found through the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image, model,
                x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton,
                model.ChangeSourceCommand,
                BindingOptions.Enabled);

            ControlBindings.AddBinding(_phone.TextEdit, x => x.EditValue, model, x => x.PhoneNumber);
            ControlBindings.AddBinding(_text.TextEdit, x => x.EditValue, model, x => x.Text);
            ControlBindings.AddBinding(_isRegExp.CheckEdit, x => x.EditValue, model, x => x.IsRegExp);

            // Keys are the model property names bound above, each mapped to the caption of its
            // editor.
            model.FieldNames["Title"] = _title.Caption;
            model.FieldNames["PhoneNumber"] = _phone.Caption;
            model.FieldNames["Text"] = _text.Caption;
            model.FieldNames["IsRegExp"] = _isRegExp.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in View_ViewModelBinding before the view model is
            // detached.
            ControlBindings.Clear();
        }
    }
}
