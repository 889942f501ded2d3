/*
 * Shows and edits an event's type, title, source and code. The constructor prepares the editors
 * and subscribes to the base view's binding events. Binding ties the event type to the parent
 * EventViewModel and the other fields to the event's own view model. Unbinding clears those
 * bindings again.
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
    public partial class BolidOrionEventDetailView : GarvanexXtraView
    {

        public BolidOrionEventDetailView()
        {
            // Creates the editors that the following lines configure, so it has to come first.
            this.InitializeComponent();
            ((CustomIconTextEditControl)this._eventType.GarvanexIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // The lookup is formatted once here, and its entries are supplied per view model when
            // binding.
            this._code.LookUpEdit.Properties.DefaultUi();
            this._code.LookUpEdit.Properties.FormatForLookupEntry();
            this._code.LookUpEdit.HandleEmptyText = true;
            this._code.LookUpEdit.HandleNotInList = true;

            this.ViewModelBinding += this.BolidOrionEventDetailView_ViewModelBinding;
            this.ViewModelUnbinding += this.BolidOrionEventDetailView_ViewModelUnbinding;
        }

        private void BolidOrionEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException if the bound view model, or its parent, has an
            // unexpected type.
            var viewModel = (BolidOrionEventDetailViewModel)this.ViewModel;
            var parent = (EventViewModel)viewModel.ParentViewModel;
            // The event type is read from and written to the parent, not this view model.
            this.ControlBindings.AddBinding<GarvanexIconTextEdit, object, EventViewModel, EventTypes>(this._eventType.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, parent, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), null);
            this.ControlBindings.AddCommandBinding(this._eventType.GarvanexIconTextEditButton.SimpleButton, parent.SelectEventTypeCommand, BindingOptions.Enabled);
            this.ControlBindings.AddBinding<GarvanexTextEdit, object, BolidOrionEventDetailViewModel, string>(
                this._title.TextEdit, t => t.EditValue, viewModel, x => x.Title);
            // The id 0 means no source and shows the empty-source string with no icon. A nonzero
            // id shows the formatted resource name and its 16-pixel image.
            this.ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, object, BolidOrionEventDetailViewModel, int>(_source.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            this.ControlBindings.AddOneWayNotifyPropertyChangedBinding<GarvanexIconTextEdit, object, BolidOrionEventDetailViewModel, int>(_source.GarvanexIconTextEditButton.IconTextEdit, i => i.Image, viewModel, x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);
            this.ControlBindings.AddCommandBinding(this._source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand, BindingOptions.Enabled);
            // Must precede the Code binding so the lookup can resolve the bound code. Being set
            // directly, it stays until the next bind overwrites it.
            this._code.LookUpEdit.Properties.DataSource = viewModel.Codes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            this.ControlBindings.AddBinding<GarvanexLookupEdit, object, BolidOrionEventDetailViewModel, OrionEventCodes>(
                this._code.LookUpEdit, t => t.EditValue, viewModel, x => x.Code);
            // Maps the Code property name to the lookup's visible caption.
            viewModel.FieldNames["Code"] = this._code.Caption;
            // Added after all bindings, using the whole view model as its data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void BolidOrionEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes everything the binding handler added to ControlBindings.
            this.ControlBindings.Clear();
        }
    }
}
