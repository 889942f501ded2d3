using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Opens the editor of an object: a new one or a stored one, in a dialog whose OK saves it.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The editor frame of each object type (its CsObjectView subclass with its view model).
        /// A type joins the table when its editor comes into the build.
        /// </summary>
        private static readonly Dictionary<CSObjectTypes, Func<BaseObjectView>> Editors = new Dictionary<CSObjectTypes, Func<BaseObjectView>>
        {
            { CSObjectTypes.User, () => new DetailViews.User.UserView() },
            { CSObjectTypes.UserFolder, () => new DetailViews.Folder.FolderView() },
            { CSObjectTypes.DeviceChannel, () => new DetailViews.Channel.ChannelView() },
            { CSObjectTypes.Server, () => new DetailViews.Server.ServerView() },
            { CSObjectTypes.Maps, () => new DetailViews.Map.MapView() },
            { CSObjectTypes.OnvifServer, () => new DetailViews.OnvifServer.OnvifServerView() },
            { CSObjectTypes.UserGroup, () => new DetailViews.GenericGroup.GenericGroupView<UserGroup>() },
            { CSObjectTypes.VisualGroup, () => new DetailViews.GenericGroup.GenericGroupView<VisualGroup>() },
            { CSObjectTypes.Device, () => new DetailViews.Device.DeviceView() },
            { CSObjectTypes.GlobalEvent, () => new DetailViews.GlobalEvent.GlobalEventView() },
            { CSObjectTypes.UserButton, () => new DetailViews.UserButton.UserButtonView() },
            { CSObjectTypes.SoftwareCounter, () => new DetailViews.Counter.CounterView() },
            { CSObjectTypes.AccessControlConfig, () => new DetailViews.AccessControlConfig.AccessControlConfigView() },
            { CSObjectTypes.ClientUnit, () => new DetailViews.WebPage.WebPageView() },
            { CSObjectTypes.QuickAccessItem, () => new DetailViews.QuickAccess.QuickAccessItemView() },
            { CSObjectTypes.EventCondition, () => new DetailViews.EventCondition.EventConditionView() },
            { CSObjectTypes.Tag, () => new DetailViews.Tag.TagView() },
            { CSObjectTypes.Report, () => new DetailViews.Report.ReportView() },
            { CSObjectTypes.Subject, NewSubjectLprView },
            { CSObjectTypes.Variable, () => new DetailViews.Variable.VariableView() },
            { CSObjectTypes.Network, () => new DetailViews.Network.NetworkView() },
            { CSObjectTypes.ServerStorage, () => new DetailViews.ServerStorage.ServerStorageView() },
            { CSObjectTypes.OAuth2AuthProvider, () => new DetailViews.Server.OAuth.OAuth2AuthProviderView() },
            { CSObjectTypes.ReadableRecordingConfiguration, () => new DetailViews.RecordingConfig.RecordingConfigView() },
            { CSObjectTypes.RecordingProfile, () => new DetailViews.RecordingProfile.RecordingProfileView() },
            { CSObjectTypes.RecordingSchedule, () => new DetailViews.RecordingSchedule.RecordingScheduleView() },
            { CSObjectTypes.UserCalendar, () => new DetailViews.UserCalendar.UserCalendarView() },
            { CSObjectTypes.ScheduledPermission, () => new DetailViews.ScheduledPermission.ScheduledPermissionView() },
            { CSObjectTypes.UserGroupLdap, () => new DetailViews.UserGroupLdap.UserGroupLdapView() },
            { CSObjectTypes.ExternalService, () => new DetailViews.ExternalService.ExternalServiceView() },
            { CSObjectTypes.ExternalServicesGroup, () => new DetailViews.ExternalServiceGroup.ExternalServiceGroupView() },
            { CSObjectTypes.BolidOrionConfig, () => new DetailViews.BolidOrionConfig.BolidOrionConfigView() },
            { CSObjectTypes.OpcClientConfig, () => new DetailViews.OpcClientConfig.OpcClientConfigView() },
            { CSObjectTypes.DataChannel, () => new DetailViews.DataChannel.DataChannelView() },
            { CSObjectTypes.ModbusClient, () => new DetailViews.ModbusClient.ModbusClientView() },
            { CSObjectTypes.LayoutTemplate, () => new DetailViews.LayoutTemplate.LayoutTemplateView() },
            { CSObjectTypes.Action, () => new DetailViews.Action.ActionView() },
            { CSObjectTypes.Event, () => new DetailViews.Event.EventView() },
            { CSObjectTypes.MailServer, () => new DetailViews.MailServer.MailServerView() },
            { CSObjectTypes.GsmModem, () => new DetailViews.GsmModem.GsmModemView() },
            { CSObjectTypes.ExternalDatabase, () => new DetailViews.ExternalDatabase.ExternalDatabaseView() },
            { CSObjectTypes.Indicator, () => new DetailViews.Indicator.IndicatorView() },
            { CSObjectTypes.DataSource, () => new DetailViews.DataSource.DataSourceView() },
            { CSObjectTypes.DataSourceProfile, () => new DetailViews.DataSourceProfile.DataSourceProfileView() },
            { CSObjectTypes.TimeSeriesDatabase, () => new DetailViews.TimeSeriesDatabase.TimeSeriesDatabaseView() },
        };

        /// <summary>
        /// Stores the objects in one update request, away from the UI thread: the new ones are
        /// added, the others updated.
        /// </summary>
        public static Task<UpdateResult> UpdateObjectsAsync(IEnumerable<ICSObject> objects)
        {
            var request = new UpdateRequest();
            foreach (var csObject in objects)
            {
                request.UpdateRequestObjects.Add(csObject.ToUpdateRequestObject());
            }

            var dataManager = Globals.CurrentSession.DataManager;
            return Task.Run(() => dataManager.Update(request));
        }

        public static bool HasEditor(CSObjectTypes objectType)
        {
            return Editors.ContainsKey(objectType);
        }

        /// <summary>
        /// Opens the editor of a new object of type T, made in the given context.
        /// </summary>
        public static CsObjectViewDialogResult CreateResource<T>(ResourceContext context) where T : ICSObject
        {
            // A geo map is stored under the maps type as the image maps are, but has its own editor.
            if (typeof(T) == typeof(GeoMap))
            {
                return OpenEditor(() => new DetailViews.GeoMap.GeoMapView(), 0, context);
            }

            return CreateResource(CSObject.GetObjectType(typeof(T)), context);
        }

        /// <summary>
        /// Opens the editor of a new object of the type, made in the given context.
        /// </summary>
        public static CsObjectViewDialogResult CreateResource(CSObjectTypes objectType, ResourceContext context)
        {
            return OpenEditor(objectType, 0, context);
        }

        /// <summary>
        /// Opens the editor of a stored object; the dialog's owner is the active form.
        /// </summary>
        public static CsObjectViewDialogResult EditCSObject(ICSObject csObject, ResourceContext context, IWin32Window owner)
        {
            // A geo map is stored under the maps type as the image maps are, but has its own editor.
            if (csObject is GeoMap)
            {
                return OpenEditor(() => new DetailViews.GeoMap.GeoMapView(), csObject.Id, context);
            }

            // Face subjects are stored under the subject type as licence-plate ones, but have their own page.
            if (csObject is SubjectFr)
            {
                return OpenEditor(NewSubjectFrView, csObject.Id, context);
            }

            return OpenEditor(csObject.ObjectType, csObject.Id, context);
        }

        private static CsObjectViewDialogResult OpenEditor(CSObjectTypes objectType, int id, ResourceContext context)
        {
            Func<BaseObjectView> createEditor;
            if (!Editors.TryGetValue(objectType, out createEditor))
            {
                throw new NotSupportedException("No editor of " + objectType + " objects is in the build yet.");
            }

            return OpenEditor(createEditor, id, context);
        }

        private static CsObjectViewDialogResult OpenEditor(Func<BaseObjectView> createEditor, int id, ResourceContext context)
        {
            var view = createEditor();
            view.CreatePages();
            var viewModel = (ICSObjectViewModel)view.ViewModel;
            viewModel.Open(id, context);
            DialogUtils.ShowDialogView(new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons });
            return viewModel.Result;
        }
    }
}
