/*
 * Connects the MQTT client event detail controls to a MqttClientEventDetailViewModel. The
 * constructor sets up the fixed editor settings and the QoS choice list, then subscribes to the
 * view's binding and unbinding events. On binding, title, topic, text, regex flag and QoS are
 * bound two-way and write back on each property change. The source editor is filled one-way with a
 * formatted name and an icon. Field captions are then copied into the view model's FieldNames, and
 * an error manager is registered with the view model as its data source. Unbinding clears all
 * bindings.
 */
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Globals = Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// A detail view for a mqtt client event.
    /// </summary>
    public partial class MqttClientEventDetailView : GarvanexXtraView
    {
        public MqttClientEventDetailView()
        {
            InitializeComponent();

            // Initialize view components
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            _qoS.LookUpEdit.Properties.DefaultUi();
            _qoS.LookUpEdit.Properties.FormatForLookupEntry();
            // The QoS list holds every MqttClientWillQoS value, shown through the enum
            // display-name formatter. It is built once here, not on each binding.
            _qoS.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttClientWillQoS>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, System.EventArgs e)
        {
            // This cast requires the bound view model to be a MqttClientEventDetailViewModel. The
            // event type value and its selection command come from ParentViewModel, cast to
            // EventViewModel, so the event type is read from the parent model and not from this
            // detail model.
            MqttClientEventDetailViewModel viewModel = (MqttClientEventDetailViewModel)ViewModel;

            // Bind view
            ControlBindings.AddBinding(
                    _eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                    (EventViewModel)viewModel.ParentViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(
                    _title.TextEdit, x => x.EditValue, 
                    viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // A SourceId of 0 means no source is set, and the editor shows the empty-source
            // resource text. Any other id is shown through the resource display-name formatter.
            // The binding is one-way because the designer makes this editor read-only, so the
            // source changes only through ChangeSourceCommand.
            ControlBindings.AddOneWayBinding(
                    _source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                    viewModel, x => x.SourceId, x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // This binding follows the same 0 rule: with no source there is no image. Otherwise
            // the resource's image type is looked up in the current session's data reader cache
            // and passed to ImageHelper.GetImage16.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                    _source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                    viewModel, x => x.SourceId, x => x == 0 ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Garvanex.Shell.Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            ControlBindings.AddBinding(
                    _topic.TextEdit, x => x.EditValue,
                    viewModel, x => x.Topic, null, null, DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(
                    _text.TextEdit, x => x.EditValue,
                    viewModel, x => x.Text, null, null, DataSourceUpdateMode.OnPropertyChanged);
                
            ControlBindings.AddBinding(
                    _isRegExp.CheckEdit, x => x.EditValue,
                    viewModel, x => x.IsRegExp, null, null, DataSourceUpdateMode.OnPropertyChanged);
                
            ControlBindings.AddBinding(
                    _qoS.LookUpEdit, x => x.EditValue,
                    viewModel, x => x.QoS, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // The keys match the view model's property names. Event type and source get no entry.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["Topic"] = _topic.Caption;
            viewModel.FieldNames["Text"] = _text.Caption;
            viewModel.FieldNames["IsRegExp"] = _isRegExp.Caption;
            viewModel.FieldNames["QoS"] = _qoS.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Clearing every binding here lets the next ViewModelBinding start again from an empty
        /// set.
        /// </summary>
        private void View_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Unbind view
            ControlBindings.Clear();
        }
    }
}
