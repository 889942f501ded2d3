/*
 * Binds the external-service event editor controls built by InitializeComponent to an
 * ExternalServciceEventDetailViewModel and its parent EventViewModel. The constructor sets up the
 * target-event lookup once and hooks the binding events. Binding wires each control to a model
 * property or command. Unbinding clears those bindings and detaches the lookup manager, so the
 * view can be bound to another model.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Drawing;
using Garvanex.Data;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using DevExpress.XtraRichEditHelper;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class ExternalServiceDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Created once in the constructor and kept for the life of the view, so unbinding detaches
        /// it rather than replacing it.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _vcaManager;

        public ExternalServiceDetailView()
        {
            // Must run first, because the designer creates the controls that the following lines
            // configure.
            InitializeComponent();
            ((RepositoryItemTextEdit)_eventType.GarvanexIconTextEditButton.IconTextEdit.Properties).NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            _targetEvent.LookUpEdit.Properties.FormatForLookupEntry();
            _vcaManager = new RepositoryItemLookUpEditManager(_targetEvent.LookUpEdit.Properties);
            
            ViewModelBinding += ExternalServiceDetailView_ViewModelBinding;
            ViewModelUnbinding += ExternalServiceDetailView_ViewModelUnbinding;
        }

        private void ExternalServiceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Any other view model type makes this cast throw InvalidCastException.
            var model = (ExternalServciceEventDetailViewModel)ViewModel;

            //Service type
            ControlBindings.AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel)model.ParentViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            // The event type and its selection command belong to the parent model, so
            // ParentViewModel must be an EventViewModel.
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)model.ParentViewModel).SelectEventTypeCommand, BindingOptions.Enabled);

            //Title
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, x => x.Title);

            //Source
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, model, x => x.SourceId,
                x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // A SourceId of 0 means no source. The text then shows the empty-source resource and
            // the image is null, so 0 is never looked up in the cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, model, x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);

            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, model.ChangeSourceCommand, BindingOptions.Enabled);


            //Service Group
            ControlBindings.AddOneWayBinding(_serviceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, model, x => x.GroupTitle);
            ControlBindings.AddOneWayBinding(_serviceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, model, x => x.GroupImage);
            ControlBindings.AddCommandBinding(_serviceGroup.GarvanexIconTextEditButton.SimpleButton, model.ChangeGroupCommand, BindingOptions.Enabled);

            //VCA event
            _vcaManager.BindLookupEditSource(model.Events);
            // The not-in-list text is taken from EventTitle at this moment, before EditValue is
            // bound below.
            _vcaManager
                .HandleEmpty(string.Empty, Resources.Event_None)
                .HandleNotInList(model.EventTitle);
            // Reapplies the not-in-list text each time EventTitle changes, because the earlier
            // call used only the value at bind time.
            ControlBindings.AddActionBinding(this, model, x => x.EventTitle, (view, viewModel) =>
            {
                _vcaManager.HandleNotInList(viewModel.EventTitle);
            });

            // Two-way binding, so a lookup selection is written back to EventId.
            ControlBindings.AddBinding(_targetEvent.LookUpEdit, x => x.EditValue, model, x => x.EventId);

            // The error source is the same ViewModel object that was cast to model above.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        private void ExternalServiceDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding added in the binding handler, including the EventTitle action.
            // The manager is then unsubscribed and its source set to null, so the lookup keeps no
            // reference to the old model's Events.
            ControlBindings.Clear();
            _vcaManager.Unsubscribe();
            _vcaManager.BindLookupEditSource(null);
        }
    }
}
