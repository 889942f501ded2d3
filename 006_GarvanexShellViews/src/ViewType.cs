namespace Garvanex.Shell.Views
{
   using System.ComponentModel.DataAnnotations;

   using Garvanex.Infrastructure.Annotations;
   using Garvanex.Infrastructure.Bindings;
   using Garvanex.Shell.Data;
   using Garvanex.Controls.Controls;
   using Garvanex.Shell.Views.MainView;
   using Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems;
   using Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers;
   using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
   using Garvanex.Shell.Views.TableViews.Configuration.AccessControl;
   using Garvanex.Shell.Views.TableViews.Configuration.Channels;
   using Garvanex.Shell.Views.TableViews.Configuration.DataChannels;
   using Garvanex.Shell.Views.TableViews.Configuration.DataSources;
   using Garvanex.Shell.Views.TableViews.Configuration.Devices;
   using Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules;
   using Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases;
   using Garvanex.Shell.Views.TableViews.Configuration.ExternalServices;
   using Garvanex.Shell.Views.TableViews.Configuration.Folders;
   using Garvanex.Shell.Views.TableViews.Configuration.GsmModems;
   using Garvanex.Shell.Views.TableViews.EventsActions.Indicators;
   using Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates;
   using Garvanex.Shell.Views.TableViews.Configuration.Layouts;
   using Garvanex.Shell.Views.TableViews.Configuration.Servers;
   using Garvanex.Shell.Views.TableViews.Configuration.Servers2;
   using Garvanex.Shell.Views.TableViews.EventsActions.Counters;
   using Garvanex.Shell.Views.TableViews.EventsActions.EventConditions;
   using Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters;
   using Garvanex.Shell.Views.TableViews.Configuration.Maps;
   using Garvanex.Shell.Views.TableViews.Configuration.ModbusClients;
   using Garvanex.Shell.Views.TableViews.Configuration.MqttClients;
   using Garvanex.Shell.Views.TableViews.Configuration.Networks;
   using Garvanex.Shell.Views.TableViews.EventsActions.Opc;
   using Garvanex.Shell.Views.TableViews.Configuration.Recording;
   using Garvanex.Shell.Views.TableViews.Configuration.Reports;
   using Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions;
   using Garvanex.Shell.Views.TableViews.Configuration.SharedChannels;
   using Garvanex.Shell.Views.TableViews.EventsActions.Subjects;
   using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
   using Garvanex.Shell.Views.TableViews.Configuration.UserButtons;
   using Garvanex.Shell.Views.TableViews.Configuration.Users;
   using Garvanex.Shell.Views.TableViews.EventsActions.Variables;
   using Garvanex.Shell.Views.TableViews.Configuration.VideoWalls;
   using Garvanex.Shell.Views.TableViews.Configuration.VisualGroups;
   using Garvanex.Shell.Views.TableViews.Configuration.WebPages;
   using Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats;
   using Garvanex.Shell.Views.TableViews.Monitoring.Databases;
   using Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups;
   using Garvanex.Shell.Views.TableViews.Monitoring.Opc;
   using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
   using Garvanex.Shell.Views.TableViews.Monitoring.Tracks;
   using Garvanex.Shell.Views.TableViews.Monitoring.UserSessions;

   using MailServersTableView = Garvanex.Shell.Views.TableViews.EventsActions.MailServers.MailServersTableView;
   using ReportsTableView = Garvanex.Shell.Views.TableViews.Configuration.Reports.ReportsTableView;
   using OnvifServersTableView = Garvanex.Shell.Views.TableViews.Configuration.OnvifServers.OnvifServersTableView;
   using QuickAccessTableView = Garvanex.Shell.Views.TableViews.Configuration.QuickAccess.QuickAccessTableView;
   using EventSchedulesTableView = Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules.EventSchedulesTableView;
   using DataSourcesTableView = Garvanex.Shell.Views.TableViews.Configuration.DataSources.DataSourcesTableView;
   using ReportsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.Reports.ReportsTableView;
   using AccessControlTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.AccessControl.AccessControlTableView;
   using ActionsTableView = Garvanex.Shell.Views.TableViews.EventsActions.Actions.ActionsTableView;
   using EventsTableView = Garvanex.Shell.Views.TableViews.EventsActions.Events.EventsTableView;
   using GlobalEventsTableView = Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents.GlobalEventsTableView;
   using DataSourcesTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.DataSources.DataSourcesTableView;
   using ExternalServicesTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices.ExternalServicesTableView;
   using GsmModemsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.GsmModems.GsmModemsTableView;
   using MqttClientsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.MqttClients.MqttClientsTableView;
   using ModbusClientsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients.ModbusClientsTableView;
   using MailServersTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.MailServers.MailServersTableView;
   using ServersTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.Servers.ServersTableView;
   using DevicesTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.Devices.DevicesTableView;
   using ChannelsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.Channels.ChannelsTableView;
   using VideoWallsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls.VideoWallsTableView;
   using IndicatorsTableView1 = Garvanex.Shell.Views.TableViews.Monitoring.Indicators.IndicatorsTableView;

   using CentralServer;
   using Resources = Garvanex.Shell.Properties.Resources;

   using Garvanex.Data;

   /// <summary>
   /// Типы представлений.
   /// </summary>
   public enum ViewType
   {
      /// <summary>
      /// Ошибка.
      /// </summary>
      [Display(Name = "")]
      [ImageType(ImageType.Null)]
      [View(typeof(GarvanexXtraView))]
      None = 0,

      /// <summary>
      /// Основной вид.
      /// </summary>
      [Display(Name = "")]
      [ImageType(ImageType.Null)]
      [View(typeof(BannerView))]
      Banner,

      /// <summary>
      /// Серверы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Servers")]
      [ImageType(ImageType.Server)]
      [RequiredPermission(AdminPermissions.ManageServers)]
      [View(typeof(ServersTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Servers,

      /// <summary>
      /// Сетевые объекты.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Networks")]
      [ImageType(ImageType.Network)]
      [RequiredPermission(AdminPermissions.ManageNetworks)]
      [RequiredFeature(Feature.HierarchySupport)]
      [View(typeof(NetworksTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Networks,

      /// <summary>
      /// Серверы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Servers2")]
      [ImageType(ImageType.Server)]
      [RequiredPermission(AdminPermissions.ManageServers)]
      [View(typeof(Servers2TableView), IsEnabled = false, IsVisible = false)]
      [ViewCategory(CategoryType.Configuration)]
      Servers2,

      /// <summary>
      /// Внешние службы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ExternalServices")]
      [ImageType(ImageType.ExternalServices)]
      [RequiredPermission(AdminPermissions.ManageExternalServices)]
      [RequiredFeature(Feature.ExternalServices)]
      [View(typeof(ExternalServicesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      ExternalServices,

      /// <summary>
      /// Кластера работы при отказах.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_FailoverClusters")]
      [ImageType(ImageType.FailoverCluster)]
      [RequiredPermission(AdminPermissions.ManageServers)]
      [RequiredFeature(Feature.FailoverClusters)]
      [View(typeof(FailoverClustersTableView))]
      [ViewCategory(CategoryType.Configuration)]
      FailoverClusters,

      /// <summary>
      /// Пользователи.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Users")]
      [ImageType(ImageType.User)]
      [RequiredPermission(AdminPermissions.ManageUsers)]
      [View(typeof(UsersTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Users,

      /// <summary>
      /// Устройства.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Devices")]
      [ImageType(ImageType.Device)]
      [RequiredPermission(AdminPermissions.ManageDevices)]
      [View(typeof(DevicesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Devices,

      /// <summary>
      /// Каналы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Channels")]
      [ImageType(ImageType.Channel)]
      [RequiredPermission(AdminPermissions.ManageChannels)]
      [View(typeof(ChannelsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Channels,

      /// <summary>
      /// Запись и архивирование.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Recording")]
      [ImageType(ImageType.Recording)]
      [RequiredPermission(AdminPermissions.ManageRecording)]
      [View(typeof(RecordingTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Recording,

      /// <summary>
      /// Карты.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Maps")]
      [ImageType(ImageType.Map)]
      [RequiredPermission(AdminPermissions.ManageMaps)]
      [RequiredFeature(Feature.Maps)]
      [View(typeof(MapsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Maps,

      /// <summary>
      /// Шаблоны раскладок.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_LayoutTemplates")]
      [ImageType(ImageType.LayoutTemplate)]
      [RequiredPermission(AdminPermissions.ManageLayoutTemplates)]
      [View(typeof(LayoutTemplatesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      LayoutTemplates,

      /// <summary>
      /// Раскладки.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Layouts")]
      [ImageType(ImageType.Layout)]
      [RequiredPermission(AdminPermissions.ManageLayouts)]
      [RequiredFeature(Feature.Layouts)]
      [View(typeof(LayoutsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Layouts,

      /// <summary>
      /// Видеостены.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_VideoWalls")]
      [ImageType(ImageType.VideoWall)]
      [RequiredPermission(AdminPermissions.ManageVideowalls)]
      [RequiredFeature(Feature.VideoWalls)]
      [View(typeof(VideoWallsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      VideoWalls,

      /// <summary>
      /// Пользовательские кнопки.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_UserButtons")]
      [ImageType(ImageType.UserButton)]
      [RequiredPermission(AdminPermissions.ManageUserButtons)]
      [RequiredFeature(Feature.UserButtons)]
      [View(typeof(UserButtonsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      UserButtons,

      /// <summary>
      /// Визуальные группы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_VisualGroups")]
      [ImageType(ImageType.VisualGroups)]
      [RequiredPermission(AdminPermissions.ManageVisualGroups)]
      [RequiredFeature(Feature.VisualGroups)]
      [View(typeof(VisualGroupsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      VisualGroups,

      /// <summary>
      /// Внешние ресурсы (web-страницы)
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_WebPages")]
      [ImageType(ImageType.WebPage)]
      [RequiredPermission(AdminPermissions.ManageWebPages)]
      [RequiredFeature(Feature.WebPages)]
      [View(typeof(WebPagesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      WebPages,

      /// <summary>
      /// Общий доступ к каналам.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_SharedChannels")]
      [ImageType(ImageType.SharedChannel)]
      [RequiredPermission(AdminPermissions.ManageSharedChannel)]
      [View(typeof(SharedChannelsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      SharedChannels,

      /// <summary>
      /// Источники данных.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_DataSources")]
      [ImageType(ImageType.DataSources)]
      [RequiredPermission(AdminPermissions.ManageDataSources)]
      [RequiredFeature(Feature.DataSources)]
      [View(typeof(DataSourcesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      DataSources,

      /// <summary>
      /// Каналы данных.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_DataChannels")]
      [ImageType(ImageType.DataChannel)]
      [RequiredPermission(AdminPermissions.ManageDataSources)]
      [RequiredFeature(Feature.DataSources)]
      [View(typeof(DataChannelsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      DataChannels,

      /// <summary>
      /// Почтовые серверы - серверы отправки почты, используемые при работе с событиями.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MailServers")]
      [ImageType(ImageType.MailServer)]
      [RequiredFeature(Feature.MailServers)]
      [RequiredPermission(AdminPermissions.ManageMailServers)]
      [View(typeof(MailServersTableView))]
      [ViewCategory(CategoryType.Configuration)]
      MailServers,

      /// <summary>
      /// GSM-модемы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_GsmModems")]
      [ImageType(ImageType.GsmModem)]
      [RequiredFeature(Feature.GsmModems)]
      [RequiredPermission(AdminPermissions.ManageGsmModems)]
      [View(typeof(GsmModemsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      GsmModems,

      /// <summary>
      /// Mqtt-клиенты - клиенты, используемые при работе с событиями.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MqttClients")]
      [ImageType(ImageType.MqttClient)]
      [RequiredFeature(Feature.MqttClients)]
      [RequiredPermission(AdminPermissions.ManageMqttClients)]
      [View(typeof(MqttClientsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      MqttClients,

      /// <summary>
      /// Modbus-клиенты - клиенты, используемые при работе с событиями.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ModbusClients")]
      [ImageType(ImageType.ModbusClient)]
      [RequiredFeature(Feature.ModbusClients)]
      [RequiredPermission(AdminPermissions.ManageModbusClients)]
      [View(typeof(ModbusClientsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      ModbusClients,

      /// <summary>
      /// Отчеты.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Reports")]
      [ImageType(ImageType.Report)]
      [RequiredPermission(AdminPermissions.ManageReports)]
      [RequiredFeature(Feature.Reports)]
      [View(typeof(ReportsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      Reports,

      /// <summary>
      /// Системы контроля доступа.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_AccessControl")]
      [ImageType(ImageType.AccessControl)]
      [RequiredPermission(AdminPermissions.ManageAccessControl)]
      [RequiredFeature(Feature.AccessControl)]
      [View(typeof(AccessControlTableView))]
      [ViewCategory(CategoryType.Configuration)]
      AccessControl,

      /// <summary>
      /// ONVIF-серверы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_OnvifServers")]
      [ImageType(ImageType.OnvifServer)]
      [RequiredFeature(Feature.OnvifServers, AllowAdvertize = false)]
      [RequiredPermission(AdminPermissions.ManageOnvifServers)]
      [View(typeof(OnvifServersTableView))]
      [ViewCategory(CategoryType.Configuration)]
      OnvifServers,

      /// <summary>
      /// Внешние базы данных - используются при синхронизации объектов с внешней базой данных.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ExternalDatabases")]
      [ImageType(ImageType.ExternalDatabase)]
      [RequiredPermission(AdminPermissions.ManageServers)]
      [View(typeof(ExternalDatabasesTableView))]
      ExternalDatabases,

      /// <summary>
      /// Быстрый доступ.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_QuickAccess")]
      [ImageType(ImageType.QuickAccess)]
      [RequiredPermission(AdminPermissions.ManageQuickAccesRecords)]
      [View(typeof(QuickAccessTableView))]
      [ViewCategory(CategoryType.Configuration)]
      QuickAccess,

      /// <summary>
      /// Расписания событий.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_EventSchedules")]
      [ImageType(ImageType.EventSchedule)]
      [RequiredPermission(AdminPermissions.ManageEventSchedules)]
      [View(typeof(EventSchedulesTableView))]
      [ViewCategory(CategoryType.Configuration)]
      EventSchedules,

      /// <summary>
      /// Расписание действия ролей.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ScheduledPermissions")]
      [ImageType(ImageType.ManageScheduledPermission)]
      [RequiredPermission(AdminPermissions.ManageRoles)]
      [View(typeof(ScheduledPermissionsTableView))]
      [ViewCategory(CategoryType.Configuration)]
      ScheduledPermissions,

      /// <summary>
      /// Папки.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Folders")]
      [ImageType(ImageType.Folder)]
      [RequiredPermission(AdminPermissions.None)]
      [RequiredFeature(Feature.ViewManager, AllowAdvertize = false)]
      [View(typeof(FoldersTreeView2))]
      [ViewCategory(CategoryType.Configuration)]
      Folders,

      /// <summary>
      /// Правила обработки сообщений.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_EventActionRules")]
      [ImageType(ImageType.EventActionRules)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(EventActionRulesTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      EventActionRules,

      /// <summary>
      /// События.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Events")]
      [ImageType(ImageType.Event)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(EventsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Events,

      /// <summary>
      /// Команды.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Actions")]
      [ImageType(ImageType.Action)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(ActionsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Actions,

      /// <summary>
      /// Глобальные события.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_GlobalEvents")]
      [ImageType(ImageType.GlobalEvent)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(GlobalEventsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      GlobalEvents,

      /// <summary>
      /// Условия событий.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_EventConditions")]
      [ImageType(ImageType.EventCondition)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(EventConditionsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      EventConditions,

      /// <summary>
      /// Счетчики.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Counters")]
      [ImageType(ImageType.Counter)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(CountersTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Counters,

      /// <summary>
      /// OPC.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Opc")]
      [ImageType(ImageType.Opc)]
      [RequiredFeature(Feature.EventsSupport)]
      [RequiredFeature(Feature.Opc)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [View(typeof(OpcTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Opc,

      /// <summary>
      /// Индикаторы - хранит значения аналоговых сигналов, как правило, получаемых с датчиков.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Indicators")]
      [ImageType(ImageType.Indicator)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(IndicatorsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Indicators,

      /// <summary>
      /// Переменные - хранят значения цифровых сигналов или аналоговых сигналов на выходе.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Variables")]
      [ImageType(ImageType.Variable)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(VariablesTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      Variables,

      /// <summary>
      /// Теги для действий.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Tags")]
      [ImageType(ImageType.Texter)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(TagsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      [UsedImplicitly]
      Tags,

      /// <summary>
      /// Варианты темы для действия отправки почты.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Subjects")]
      [ImageType(ImageType.Subject)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [RequiredFeature(Feature.EventsSupport)]
      [View(typeof(SubjectsTableView))]
      [ViewCategory(CategoryType.EventsActions)]
      [UsedImplicitly]
      Subjects,

      /// <summary>
      /// Мониторинг серверов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorServers")]
      [ImageType(ImageType.Server)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ServersTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorServers,

      /// <summary>
      /// Мониторинг устройств.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorDevices")]
      [ImageType(ImageType.Device)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(DevicesTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorDevices,

      /// <summary>
      /// Мониторинг каналов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorChannels")]
      [ImageType(ImageType.Channel)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ChannelsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorChannels,

      /// <summary>
      /// Мониторинг треков.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorTracks")]
      [ImageType(ImageType.Track)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(TracksTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorTracks,

      /// <summary>
      /// Мониторинг архива.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorArchiveStats")]
      [ImageType(ImageType.ArchiveStats)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ArchiveStatsTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorArchiveStats,

      /// <summary>
      /// Мониторинг архивного хранилища.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorStorages")]
      [ImageType(ImageType.Storage)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(StoragesTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorStorages,

      /// <summary>
      /// Мониторинг сессий.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorUserSessions")]
      [ImageType(ImageType.User)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(UserSessionsTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorUserSessions,

      /// <summary>
      /// Трансляция на видеостенах.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MonitorVideoWalls")]
      [ImageType(ImageType.VideoWall)]
      [RequiredFeature(Feature.VideoWalls)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(VideoWallsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorVideoWalls,

      /// <summary>
      /// Источники данных.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_DataSources")]
      [ImageType(ImageType.DataSources)]
      [RequiredFeature(Feature.DataSources)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(DataSourcesTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorDataSources,

      /// <summary>
      /// Внешние службы.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ExternalServices")]
      [ImageType(ImageType.ExternalServices)]
      [RequiredFeature(Feature.ExternalServices)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ExternalServicesTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorExternalServices,

      /// <summary>
      /// Мониторинг отчетов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Reports")]
      [ImageType(ImageType.Report)]
      [RequiredFeature(Feature.Reports)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ReportsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorReports, 

      /// <summary>
      /// Мониторинг систем контроля доступа.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_AccessControl")]
      [ImageType(ImageType.AccessControl)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [RequiredFeature(Feature.AccessControl)]
      [View(typeof(AccessControlTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorAccessControl,

      /// <summary>
      /// Opc клиенты.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Opc")]
      [ImageType(ImageType.Opc)]
      [RequiredFeature(Feature.Opc)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [View(typeof(OpcClientTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorOpc,

      /// <summary>
      /// Мониторинг индикаторов, которые были созданы через OPC клиента.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Indicators")]
      [ImageType(ImageType.Indicator)]
      [RequiredFeature(Feature.Indicators)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [RequiredPermission(AdminPermissions.ManageEventRuleSetting)]
      [View(typeof(IndicatorsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorIndicators,

      /// <summary>
      /// Мониторинг GSM-модемов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_GsmModems")]
      [ImageType(ImageType.GsmModem)]
      [RequiredFeature(Feature.GsmModems)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(GsmModemsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorGsmModems,

      /// <summary>
      /// Мониторинг Mqtt-клиентов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MqttClients")]
      [ImageType(ImageType.MqttClient)]
      [RequiredFeature(Feature.MqttClients)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(MqttClientsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorMqttClients,

      /// <summary>
      /// Мониторинг Modbus-клиентов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ModbusClients")]
      [ImageType(ImageType.ModbusClient)]
      [RequiredFeature(Feature.ModbusClients)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ModbusClientsTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorModbusClients,

      /// <summary>
      /// Мониторинг баз данных.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_Databases")]
      [ImageType(ImageType.Database)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(DatabasesTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorDatabases,

      /// <summary>
      /// Мониторинг внешних групп пользователей.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_ExternalUserGroups")]
      [ImageType(ImageType.ExternalUserGroup)]
      [RequiredFeature(Feature.CommonUsersSupport, AllowAdvertize = false)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(ExternalUserGroupsTableView))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorExternalUserGroups,

      /// <summary>
      /// Мониторинг почтовых серверов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_MailServers")]
      [ImageType(ImageType.MailServer)]
      [RequiredFeature(Feature.MailServers)]
      [RequiredPermission(AdminPermissions.ViewServersWorkload)]
      [View(typeof(MailServersTableView1))]
      [ViewCategory(CategoryType.Monitoring)]
      MonitorMailServers,
      
      /// <summary>
      /// Мониторинг состояния записей аудита для серверов.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_AuditJournalServers")]
      [ImageType(ImageType.Server)]
      [RequiredPermission(AdminPermissions.ViewAuditJournal)]
      [View(typeof(AuditJournalServersTableView))]
      [ViewCategory(CategoryType.Audit)]
      AuditJournalServers,

      /// <summary>
      /// Мониторинг состояния записей аудита для пользователей.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_AuditJournalUsers")]
      [ImageType(ImageType.User)]
      [RequiredPermission(AdminPermissions.ViewAuditJournal)]
      [View(typeof(AuditJournalUsersTableView))]
      [ViewCategory(CategoryType.Audit)]
      AuditJournalUsers,

      /// <summary>
      /// Мониторинг состояния записей аудита для проблемных записей.
      /// </summary>
      [Display(ResourceType = typeof(Resources), Name = "ViewType_AuditJournalProblems")]
      [ImageType(ImageType.Attention)]
      [RequiredPermission(AdminPermissions.ViewAuditJournal)]
      [View(typeof(AuditJournalProblemsTableView))]
      [ViewCategory(CategoryType.Audit)]
      AuditJournalProblems,
   }
}
