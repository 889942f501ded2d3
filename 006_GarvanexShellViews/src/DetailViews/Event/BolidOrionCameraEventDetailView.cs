/*
 * Shows and edits a camera event in a scrollable table. The constructor sets up the event-type
 * prompt and the code lookup, then hooks the base view's binding and unbinding events. On binding,
 * the event type is tied to the parent EventViewModel, while title, source, code and the
 * BolidOrion resource are tied to the event's own view model through ControlBindings.
 */
using System;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class BolidOrionCameraEventDetailView : GarvanexXtraView
    {

        public BolidOrionCameraEventDetailView()
        {
            // Must run first, because the editors set up below are created inside it.
            this.InitializeComponent();
            ((CustomIconTextEditControl)this._eventType.GarvanexIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // Only display setup happens here; the lookup's entries come later, from the view
            // model, during binding.
            this._code.LookUpEdit.Properties.DefaultUi();
            this._code.LookUpEdit.Properties.FormatForLookupEntry();
            this._code.LookUpEdit.HandleEmptyText = true;
            this._code.LookUpEdit.HandleNotInList = true;

            this.ViewModelBinding += this.BolidOrionCameraEventDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.BolidOrionCameraEventDetailView_ViewModelUnbinding;
        }

        private void BolidOrionCameraEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Either cast throws InvalidCastException if the view model or its parent is of
            // another type.
            var viewModel = (BolidOrionCameraEventDetailViewModel)this.ViewModel;
            var parent = (EventViewModel)viewModel.ParentViewModel;
            // The event type lives on the parent view model and is shown through the enum
            // display-name formatter.
            this.ControlBindings.AddBinding<GarvanexIconTextEdit, object, EventViewModel, EventTypes>(this._eventType.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, parent, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), null);
            this.ControlBindings.AddCommandBinding(this._eventType.GarvanexIconTextEditButton.SimpleButton, parent.SelectEventTypeCommand, BindingOptions.Enabled);
            this.ControlBindings.AddBinding<GarvanexTextEdit, object, BolidOrionCameraEventDetailViewModel, string>(
                this._title.TextEdit, t => t.EditValue, viewModel, x => x.Title);
            // A SourceId of 0 shows the empty-source text, and the image binding below yields
            // null. Any other id, say 12, is shown as a resource name with a 16-pixel icon looked
            // up in the session cache.
            this.ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, object, BolidOrionCameraEventDetailViewModel, int>(_source.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding<GarvanexIconTextEdit, object, BolidOrionCameraEventDetailViewModel, int>(_source.GarvanexIconTextEditButton.IconTextEdit, i => i.Image, viewModel, x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);
            this.ControlBindings.AddCommandBinding(this._source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand, BindingOptions.Enabled);
            // Filled before the Code binding so the bound value has entries to match. It is
            // assigned directly rather than through ControlBindings, so the next bind replaces it.
            this._code.LookUpEdit.Properties.DataSource = viewModel.Codes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            this.ControlBindings.AddBinding<GarvanexLookupEdit, object, BolidOrionCameraEventDetailViewModel, OrionCameraEventCodes>(
                this._code.LookUpEdit, t => t.EditValue, viewModel, x => x.Code);
            this.ControlBindings.BindResourceId(this._bolidOrion.GarvanexIconTextEditButton.IconTextEdit, viewModel,
                x => x.BolidOrionId);
            this.ControlBindings.AddCommandBinding(this._bolidOrion.GarvanexIconTextEditButton.SimpleButton, viewModel,
                x => x.SelectBolidOrionIdCommand, BindingOptions.OneTime, BindingOptions.Enabled);

            // Keys are view model property names, each mapped to its on-screen caption.
            viewModel.FieldNames["Code"] = this._code.Caption;
            viewModel.FieldNames["BolidOrionId"] = this._bolidOrion.Caption;
            // Registered last, once every binding and field name is in place.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void BolidOrionCameraEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Empties the ControlBindings collection that the binding handler fills.
            this.ControlBindings.Clear();
        }
    }
}
