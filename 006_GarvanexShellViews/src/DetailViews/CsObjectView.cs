/*
 * Builds the detail view for an object. GetDefaultViewInfo maps each PageViewType to a ViewInfo
 * that holds a page's text, 16-pixel icon and a factory for that page's view and view model. It
 * rebuilds the whole table on every call and returns one entry, and no page view exists until a
 * caller runs that entry's Activator. A related-items drop-down sits in the left command panel.
 * While a view model is bound, the button's visibility follows its ShowRelatedItems. A click asks
 * the view model for actions, builds a popup menu bound to them, and shows it under the button.
 * The menu's bindings live in _menuControlBindings and are unregistered when the menu closes or
 * before the next menu is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.SecurityStamp;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.Device.Plugins;
using Garvanex.Shell.Views.DetailViews.ExternalService;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.OnvifServer;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;
using Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess;
using Garvanex.Shell.Views.DetailViews.UserCalendar;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Controls.UiEditor;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Views;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Infrastructure.Tools;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Garvanex.Shell.Views.DetailViews.Server.OAuth;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Extends BaseObjectView with the page table and the related-items menu. LeftCommandPanel,
    /// IsBound, ViewModel, ControlBindings and the ViewModelBinding and ViewModelUnbinding events
    /// come from the base class.
    /// </summary>
    public class CsObjectView : BaseObjectView
    {
        /// <summary>
        /// Bindings for the most recent popup menu. The click handler replaces them on each click,
        /// unregistering the previous set first, and menu_CloseUp unregisters them when the menu
        /// closes. The field is not cleared afterwards, so it still refers to the last set.
        /// </summary>
        private Garvanex.Infrastructure.Bindings.ControlBindings _menuControlBindings;

        /// <summary>
        /// Designer container. Dispose disposes it only when disposing is true and the container is
        /// not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Flow panel that InitializeComponent adds to the base class's LeftCommandPanel. Its only
        /// child is the related-items drop-down.
        /// </summary>
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftFlow;
        /// <summary>
        /// Drop-down button for related items. Its Click builds and shows the popup menu, and once
        /// a view model is bound its Visible follows ShowRelatedItems.
        /// </summary>
        private Garvanex.Controls.Controls.GarvanexDropDownButton _relatedDropDown;

        /// <summary>
        /// The handlers are subscribed after InitializeComponent. The binding handler uses
        /// _relatedDropDown, which must exist before any view model is bound.
        /// </summary>
        public CsObjectView()
        {
            // Creates _leftFlow and _relatedDropDown, places them in LeftCommandPanel, and hooks
            // the drop-down's Click event.
            this.InitializeComponent();
            
            // When a view model is bound, this handler ties the drop-down's visibility to it.
            this.ViewModelBinding += this.CsObjectView_ViewModelBinding;
            // Subscribed so that the view has an unbinding counterpart; the handler itself is
            // empty.
            this.ViewModelUnbinding += this.CsObjectView_ViewModelUnbinding;
        }
        
        /// <summary>
        /// Returns the ViewInfo for one page type by building the full table and indexing it.
        /// Details maps to null, so a Details request returns null rather than a page description.
        /// A type with no entry throws KeyNotFoundException from the dictionary indexer. Because
        /// the table is rebuilt per call, each call returns new ViewInfo objects, and each
        /// Activator call creates a new view with a new view model.
        /// </summary>
        protected override ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            // Casts the bound view model on every call, whatever viewType is asked for. A view
            // model that does not implement ICSObjectViewModel throws InvalidCastException here. A
            // null ViewModel passes the cast, and fails only when the Members or Membership
            // activator later reads vm.CsObjectType.
            var vm = (ICSObjectViewModel)this.ViewModel;
            var allViewesInfo = new Dictionary<PageViewType, ViewInfo>()
            {
                { PageViewType.Details, null },
                { PageViewType.UserResources, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new PermissionsView
                        {
                            ViewModel = new UserResourcesViewModel(),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedResources,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableResources
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
                    },
                    Image = ImageHelper.GetImage16(ImageType.Resources),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
                } },
                { PageViewType.ResourceUsers, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new PermissionsView
                        {
                            ViewModel = new ResourcesUsersViewModel(),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedUsers,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableUsers
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
                    },
                    Image = ImageHelper.GetImage16(ImageType.Users),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
                } },
                { PageViewType.Tags, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.ResourceSelectorView
                        {
                            ViewModel = new DetailViews.Shared.Groups.TagsViewModel(),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedTags,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableTags
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Tags
                    },
                    Image = ImageHelper.GetImage16(ImageType.Tag),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Tags
                } },
                { PageViewType.Subjects, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.ResourceSelectorView
                        {
                            ViewModel = new DetailViews.Shared.Groups.SubjectsViewModel(),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedSubjects,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableSubjects
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Subjects
                    },
                    Image = ImageHelper.GetImage16(ImageType.Watchlist),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Subjects
                } },
                { PageViewType.OnvifChannels, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.ResourceSelectorView
                        {
                            ViewModel = new OnvifServerChannelsViewModel(),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedChannels,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableChannels
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                    },
                    Image = ImageHelper.GetImage16(ImageType.Channel),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                } },
                { PageViewType.Members, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.ResourceSelectorView
                        {
                            ViewModel = new DetailViews.Shared.Groups.MembersViewModel(vm.CsObjectType),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedMembers,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableMembers
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
                    },
                    Image = ImageHelper.GetImage16(ImageType.Members),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
                } },
                { PageViewType.Membership, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.ResourceSelectorView
                        {
                            ViewModel = new DetailViews.Shared.Groups.MembershipViewModel(vm.CsObjectType),
                            LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedGroups,
                            RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableGroups
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
                    },
                    Image = ImageHelper.GetImage16(ImageType.Groups),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
                } },
                { PageViewType.AdministrationProfile, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.SecurityStamp),
                    Activator = () => new AdministrationProfilePageView { Header = {Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile}, ViewModel = new AdministrationProfilePageViewModel() }
                } },
                { PageViewType.TimeBasedAccess, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.RecordingSchedule),
                    Activator = () => new ViewWrapper
                    {
                        View = new TimeBasedAccessPageView { ViewModel = new TimeBasedAccessPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess
                    }
                }
                },
                { PageViewType.AccessibleFolders, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new Views.Common.Folders.AssignedFolders.UserFoldersView
                            { ViewModel = new Views.Common.Folders.AssignedFolders.UserFoldersPageViewModel() },
                        Caption = Properties.Resources.CsObjectView_GetDefaultViewInfo_Folder_access
                    },
                    Image = ImageHelper.GetImage16(ImageType.AccessControlSchedule),
                    Text = Properties.Resources.CsObjectView_GetDefaultViewInfo_Folder_access
                } },
                { PageViewType.ResourceFolders, new ViewInfo
                {
                    Text = Properties.Resources.CsObjectView_GetDefaultViewInfo_Folder,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.AccessControlSchedule),
                    Activator = () => new ViewWrapper
                    {
                        View = new ResourceFolderRelationPageView { ViewModel = new ResourceFolderRelationPageViewModel()},
                        Caption = Properties.Resources.CsObjectView_GetDefaultViewInfo_Folder
                    }
                } },
                { PageViewType.FolderLinkedResources, new ViewInfo
                {
                    Text = Properties.Resources.CsObjectView_GetDefaultViewInfo_Linked_resources,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.EventLogs),
                    Activator = () => new ViewWrapper
                    {
                        View = new FolderResourceRelationPageView { ViewModel = new FolderResourceRelationPageViewModel()},
                        Caption = Properties.Resources.CsObjectView_GetDefaultViewInfo_Linked_resources
                    }
                } },
                { PageViewType.ServerConnection, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new ServerConnectionView { ViewModel = new ServerConnectionViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
                    },
                    Image = ImageHelper.GetImage16(ImageType.Connections),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
                } },
                { PageViewType.Failover, new ViewInfo
                {
                    Activator = () => new ViewWrapper
                    {
                        View = new FailoverView { ViewModel = new FailoverViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
                    },
                    Image = ImageHelper.GetImage16(ImageType.Failover),
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
                } },
                { PageViewType.Watchdog, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog,
                    Image = ImageHelper.GetImage16(ImageType.Watchdog),
                    Activator = () => new ViewWrapper
                    {
                        View = new WatchdogView { ViewModel = new WatchdogViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog
                    },
                } },
                { PageViewType.Storage, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Storage,
                    Image = ImageHelper.GetImage16(ImageType.Storage),
                    Activator = () => new ViewWrapper
                    {
                        View = new StorageView { ViewModel = new StorageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Storage
                    },
                } },
                { PageViewType.SecurityPolicy, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy,
                    Image = ImageHelper.GetImage16(ImageType.TimeBasedAccess),
                    Activator = () => new ViewWrapper
                    {
                        View = new SecurityPolicyView { ViewModel = new SecurityPolicyViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy
                    },
                } },
                { PageViewType.AuthenticationPolicy, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy,
                    Image = ImageHelper.GetImage16(ImageType.Stickers),
                    Activator = () => new ViewWrapper
                    {
                        View = new AuthenticationPolicyView { ViewModel = new AuthenticationPolicyViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy
                    },
                    BannerActivator = () => new ViewWrapper
                    {
                        View = new TableViewBannerView
                        {
                            ViewModel = new TableViewBannerViewModel(new InformationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy, Properties.Resources.AuthenticationView_TableViewBanner_Information_Content.ToUi()), 
                                new LimitiationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy, Properties.Resources.AuthenticationView_TableViewBanner_Limitation_Content.ToUi()))
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy
                    },
                } },
                { PageViewType.OAuth2, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders,
                    Image = ImageHelper.GetImage16(ImageType.AuthStore),
                    Activator = () => new ViewWrapper
                    {
                        View = new AuthProvidersView { ViewModel = new AuthProvidersViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders
                    },
                    BannerActivator = () => new ViewWrapper
                    {
                        View = new TableViewBannerView
                        {
                            ViewModel = new TableViewBannerViewModel(new InformationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders, Properties.Resources.AuthenticationView_TableViewBanner_Information_Content.ToUi()), 
                                new LimitiationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders, Properties.Resources.AuthenticationView_TableViewBanner_Limitation_Content.ToUi()))
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuthProviders
                    },
                } },
                { PageViewType.AuditPolicy, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuditPolicy,
                    Image = ImageHelper.GetImage16(ImageType.SecurityPolicy),
                    Activator = () => new ViewWrapper
                    {
                        View = new AuditPolicyView { ViewModel = new AuditPolicyViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AuditPolicy
                    },
                } },
                { PageViewType.BookmarkPolicy, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy,
                    Image = ImageHelper.GetImage16(ImageType.Bookmark),
                    Activator = () => new ViewWrapper
                    {
                        View = new BookmarkPolicyView { ViewModel = new BookmarkPolicyViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy
                    },
                } },
                { PageViewType.AccessControlConfiguration, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration,
                    Image = ImageHelper.GetImage16(ImageType.SecuritySystemConfiguration),
                    Activator = () => new ViewWrapper
                    {
                        View = new AccessControlConfigurationView { ViewModel = new AccessControlConfigurationViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration
                    },
                } },
                { PageViewType.NtpServer, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer,
                    Image = ImageHelper.GetImage16(ImageType.Ntp),
                    Activator = () => new ViewWrapper
                    {
                        View = new NtpServerView { ViewModel = new NtpServerViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_NtpServer
                    },
                } },
                { PageViewType.PushNotifications, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_PushNotifications,
                    Image = ImageHelper.GetImage16(ImageType.TimeBasedAccess),
                    Activator = () => new ViewWrapper
                    {
                        View = new PushNotificationsView { ViewModel = new PushNotificationsViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_PushNotifications
                    },
                } },
                { PageViewType.ExternalAudit, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalAudit,
                    Image = ImageHelper.GetImage16(ImageType.AuditExport),
                    Activator = () => new ViewWrapper
                    {
                        View = new ExternalAuditView { ViewModel = new ExternalAuditViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalAudit
                    },
                } },
                { PageViewType.ExternalDatabases, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases,
                    Image = ImageHelper.GetImage16(ImageType.ItsDatabase),
                    Activator = () => new ViewWrapper
                    {
                        View = new ExternalDatabasesView { ViewModel = new ExternalDatabasesViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases
                    },
                    BannerActivator = () => new ViewWrapper
                    {
                        View = new TableViewBannerView
                        {
                            ViewModel = new TableViewBannerViewModel(new InformationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases, Properties.Resources.ExternalDatabasesView_TableViewBanner_Information_Content.ToUi()), 
                                new LimitiationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases, Properties.Resources.ExternalDatabasesView_TableViewBanner_Limitation_Content.ToUi()))
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases
                    },
                } },
                { PageViewType.VideoSharingServiceConfiguration, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService,
                    Image = ImageHelper.GetImage16(ImageType.Library),
                    Activator = () => new ViewWrapper
                    {
                        View = new VideoSharingServiceConfigurationView { ViewModel = new VideoSharingServiceConfigurationViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService
                    },
                    BannerActivator = () => new ViewWrapper
                    {
                        View = new TableViewBannerView
                        {
                            ViewModel = new TableViewBannerViewModel(new InformationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService, Properties.Resources.VideoSharingServiceView_TableViewBanner_Information_Content.ToUi()), 
                                new LimitiationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService, Properties.Resources.VideoSharingServiceView_TableViewBanner_Limitiation_Content.ToUi()))
                        },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoSharingService
                    },
                } },
                { PageViewType.DeviceNetwork, new ViewInfo
                {
                    Text =  Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Network,
                    Image = ImageHelper.GetImage16(ImageType.DeviceNetwork),
                    Activator = () => new ViewWrapper
                    {
                        View = new NetworkPageDetailView { ViewModel = new NetworkPageDetailViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Network
                    },
                } },
                { PageViewType.DeviceChannels, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels,
                    Image = ImageHelper.GetImage16(ImageType.Channel),
                    Activator = () => new ViewWrapper
                    {
                        View = new DeviceChannelsPageView { ViewModel = new DeviceChannelsPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
                    }
                } },
                { PageViewType.MotionDetector, new ViewInfo
                {
                    Text =  Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector,
                    Image = ImageHelper.GetImage16(ImageType.MotionDetector),
                    Activator = () => new ViewWrapper
                    {
                        View = new MotionDetectorDetailView { ViewModel = new MotionDetectorDetailViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector
                    }
                } },
                { PageViewType.ChannelAudio, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration,
                    Image = ImageHelper.GetImage16(ImageType.BarCodeExportConfiguration),
                    Activator = () => new Views.DetailViews.Channel.AudioConfigurationView {
                        ViewModel = new AudioConfigurationViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration}

                    }
                } },
                { PageViewType.ChannelInputs, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_inputs,
                    Image = ImageHelper.GetImage16(ImageType.InputConfiguration),
                    Activator = () => new Views.DetailViews.Channel.InputsConfigurationView
                    {
                        ViewModel = new InputsConfigurationViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_inputs}
                    }
                } },
                { PageViewType.ChannelOutputs, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_outputs,
                    Image = ImageHelper.GetImage16(ImageType.OutputConfiguration),
                    Activator = () => new Views.DetailViews.Channel.OutputsConfigurationView {
                        ViewModel = new OutputsConfigurationViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_outputs}
                    }
                } },
                { PageViewType.VideoOverlays, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoOvelays,
                    Image = ImageHelper.GetImage16(ImageType.VideoOverlays),
                    Activator = () => new Views.DetailViews.Channel.VideoOverlaysView
                    {
                        ViewModel = new VideoOverlaysViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoOvelays}
                    }
                } },
                { PageViewType.DewarpConfiguration, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration,
                    Image = ImageHelper.GetImage16(ImageType.Dewarping),
                    Activator = () => new Views.DetailViews.Channel.DewarpConfigurationView
                    {
                        ViewModel = new DewarpConfigurationViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration}
                    }
                } },
                { PageViewType.ChannelConfiguration, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration,
                    Image = ImageHelper.GetImage16(ImageType.ChannelConfiguration),
                    Activator = () => new ViewWrapper
                    {
                        View = new ChannelConfigurationView{ViewModel = new ChannelConfigurationViewModel()},
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration
                    }
                } },
                { PageViewType.RecordingScheduleDays, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays,
                    Image = ImageHelper.GetImage16(ImageType.ScheduledExport),
                    Activator = () => new ViewWrapper
                    {
                        View = new DayPageView { ViewModel = new DaysPageViewModel()},
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays
                    },
                } },
                { PageViewType.MapMarking, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
                    Image =  ImageHelper.GetImage16(ImageType.MapMarking),
                    Activator = () =>
                    {
                        // The view must exist before its view model, because the view model is
                        // constructed from the view's GarvanexImageMapDataFactory.
                        var mapMarkingDetailView = new MapMarkingDetailView();
                        // The view model receives the factory the view exposes after construction,
                        // so the assignment can only follow the view's constructor.
                        mapMarkingDetailView.ViewModel = new MapMarkingDetailViewModel(mapMarkingDetailView.GarvanexImageMapDataFactory);
                        
                        // Unlike the inline activators, this one needs a block body because it
                        // builds the view in two steps before wrapping it. The wrapper's caption
                        // is the same marking text as the entry.
                        return new ViewWrapper
                        {
                            View = mapMarkingDetailView,
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
                        };
                    },
                } },
                { PageViewType.GeoMapMarking, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
                    Image = ImageHelper.GetImage16(ImageType.MapMarking),
                    Activator = () =>
                    {
                        // The view is created first for the same reason: the view model takes the
                        // view's GarvanexGeoMapDataFactory.
                        var mapMarkingDetailView = new GeoMapMarkingDetailView();
                        // As with the image map entry, the geo map view model is built from a
                        // property of the already-constructed view.
                        mapMarkingDetailView.ViewModel = new GeoMapMarkingDetailViewModel(mapMarkingDetailView.GarvanexGeoMapDataFactory);
                        
                        // The geo map page shares the marking text and icon with the image map
                        // page; only the view and view model types differ.
                        return new ViewWrapper
                        {
                            View = mapMarkingDetailView,
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
                        };
                    }
                } },
                { PageViewType.ExternalServiceEventsAndActions, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.ExternalEvent),
                    Activator = () => new ViewWrapper
                    {
                        View = new ExternalServiceEventsAndActionsPageView { ViewModel = new ExternalServiceEventsAndActionsPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions
                    }
                } },
                { PageViewType.RelatedResources, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_RelatedResources,
                    Image = ImageHelper.GetImage16(ImageType.Resources),
                    Activator = () => new ViewWrapper
                    {
                        View = new RelatedResourcesPageView { ViewModel = new RelatedResourcesPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_RelatedResources
                    }
                } },
                { PageViewType.FolderResources, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources,
                    Image = ImageHelper.GetImage16(ImageType.Resources),
                    Activator = () => new FolderResourcesPageView { ViewModel = new FolderResourcesPageViewModel() }
                } },
                { PageViewType.ChannelReplicationConfiguration, new ViewInfo
                {
                    UpdateTextDelegate = (v, s) =>
                    {
                        // Inside this lambda, Text is not the ViewInfo being initialized.
                        // Object-initializer names apply only to the assignment targets, so Text
                        // here resolves to this view's own Text property.
                        Text = s;
                        // The as-cast yields null for anything that is not a ViewWrapper, so other
                        // objects passed as v leave only Text changed.
                        var viewWrapper = v as ViewWrapper;
                        // This guard keeps a null or non-wrapper v from throwing; the caption
                        // update is simply skipped.
                        if (viewWrapper != null)
                        {
                            // Keeps the wrapper's caption equal to the new text. For example, a
                            // call with s set to "Replication A" sets both Text and the wrapper's
                            // Caption to "Replication A".
                            viewWrapper.Caption = s;
                        }
                    },
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton,
                    Image = ImageHelper.GetImage16(ImageType.VideoReplication),
                    Activator = () => new ViewWrapper
                    {
                        View = new ReplicationConfigurationView { ViewModel = new ReplicationConfigurationViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton
                    }
                } },
                { PageViewType.FileBasedReplicationConfiguration, new ViewInfo
                {
                    UpdateTextDelegate = (v, s) =>
                    {
                        // Same update as the channel replication entry. Text again resolves to
                        // this view's property, not to the ViewInfo.
                        Text = s;
                        // Null for any v that is not a ViewWrapper, which leaves only Text
                        // changed.
                        var viewWrapper = v as ViewWrapper;
                        // The caption is changed only when the activated object is a wrapper.
                        if (viewWrapper != null)
                        {
                            // Both replication entries start with the same resource text, and this
                            // delegate is what lets their captions diverge afterwards.
                            viewWrapper.Caption = s;
                        }
                    },
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton,
                    Image = ImageHelper.GetImage16(ImageType.VideoReplication),
                    Activator = () => new ViewWrapper
                    {
                        View = new FileBasedReplicationConfigurationView { ViewModel = new FileBasedReplicationConfigurationViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton
                    }
                } },
                { PageViewType.VideoConfiguration, new ViewInfo()
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Video_configuration,
                    Image = ImageHelper.GetImage16(ImageType.Channel),
                    Activator = () => new Views.DetailViews.Channel.VideoConfigurationView
                    {
                        ViewModel = new VideoConfigurationMapViewModel {Title = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Video_configuration}
                    }
                }},
                { PageViewType.ChannelWebPageConfiguration, new ViewInfo
                    {
                        UpdateTextDelegate = (v, s) =>
                        {
                            // The web page entry is the third of the three entries with an
                            // UpdateTextDelegate. Text once more refers to this view's Text
                            // property.
                            Text = s;
                            // Any non-wrapper v gives null here and is left untouched.
                            var viewWrapper = v as ViewWrapper;
                            // The guard keeps a call with an unexpected object from throwing.
                            if (viewWrapper != null)
                            {
                                // The wrapper caption is kept in step with the text passed in s.
                                viewWrapper.Caption = s;
                            }
                        },
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ChannelCloudResource),
                        Activator = () => new ViewWrapper
                        {
                            View = new WebPageDetailView { ViewModel = new WebPageDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton
                        }
                    }
                },
                { PageViewType.ChannelVncPageConfiguration, new ViewInfo
                    {
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ChannelDesktopView),
                        Activator = () => new ViewWrapper
                        {
                            View = new VncDetailView { ViewModel = new VncDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton
                        }
                    }
                },
                { PageViewType.DeviceUriBased, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_UriPage,
                    Image = ImageHelper.GetImage16(ImageType.DeviceNetwork),
                    Activator = () => new ViewWrapper
                    {
                        View = new UriPageDetailView { ViewModel = new UriPageDetailViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_UriPage
                    }
                } },
                { PageViewType.DeviceOnvif, new ViewInfo()
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton,
                    Image = ImageHelper.GetImage16(ImageType.Device),
                    Activator = () => new ViewWrapper
                    {
                        View = new OnvifPageView { ViewModel = new OnvifPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton
                    }
                }},
                { PageViewType.DeviceMobotixVaxAlprOnvifPlugin, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton,
                    Image = ImageHelper.GetImage16(ImageType.Device),
                    Activator = () => new ViewWrapper
                    {
                        View = new MobotixVaxAlprOnvifPluginPageView { ViewModel = new MobotixVaxAlprOnvifPluginPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton
                    }
                } },
                { PageViewType.DevicePanasonicAiRelayMapping, new ViewInfo
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping,
                    Image = ImageHelper.GetImage16(ImageType.Channel),
                    Activator = () => new ViewWrapper
                    {
                        View = new PanasonicAiRelayMappingPageView { ViewModel = new PanasonicAiRelayMappingPageViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping
                    }
                } },
                { PageViewType.ChannelVideFileConfiguration, new ViewInfo()
                {
                    Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton,
                    Image = ImageHelper.GetImage16(ImageType.Channel),
                    Activator = () => new ViewWrapper
                    {
                        View = new VideoFileDetailView { ViewModel = new VideoFileDetailViewModel() },
                        Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton
                    }
                }},
                { PageViewType.ChannelRtspConfiguration, new ViewInfo()
                    {
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.VideoOverlayConfiguration),
                        Activator = () => new ViewWrapper
                        {
                            View = new RtspDetailView { ViewModel = new RtspDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton
                        }
                    }
                },
                { PageViewType.ChannelEdgeConfiguration, new ViewInfo
                    {
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.VideoOverlayConfiguration),
                        Activator = () => new ViewWrapper
                        {
                            View = new EdgeDetailView { ViewModel = new EdgeDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton
                        }
                    }
                },
                { PageViewType.ChannelEventsConfiguration, new ViewInfo()
                    {
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Events_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.ExternalEvent),
                        Activator = () => new ViewWrapper
                        {
                            View = new EventsDetailView { ViewModel = new EventsDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Events_configuraton
                        }
                    }
                },
                { PageViewType.ChannelVcaConfiguration, new ViewInfo
                    {
                        Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton,
                        Image = ImageHelper.GetImage16(ImageType.Analytics),
                        Activator = () => new ViewWrapper
                        {
                            View = new VideoAnalyticsDetailView { ViewModel = new VideoAnalyticsDetailViewModel() },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton
                        },
                        BannerActivator = () => new ViewWrapper
                        {
                            View = new TableViewBannerView
                            {
                                ViewModel = new TableViewBannerViewModel(new InformationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton, Properties.Resources.VideoAnalyicsView_TableViewBanner_Infomration_Content.ToUi()), 
                                    new LimitiationViewModel(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton, Properties.Resources.VideoAnalyicsView_TableViewBanner_Limitiation_Content.ToUi()))
                            },
                            Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton
                        },
                    }
                },
            };
            
            // Indexing throws KeyNotFoundException for a PageViewType with no entry. Details
            // returns the null it was stored with.
            return allViewesInfo[viewType];
        }

        /// <summary>
        /// Builds a new popup menu on each click from the view model's current related-item
        /// actions. The order matters: check binding, fetch actions, drop old bindings, register
        /// new bindings, build the menu, hook close-up, then show.
        /// </summary>
        void _relatedDropDown_Click(object sender, EventArgs e)
        {
            // Without a bound view model there are no actions to ask for, so the click does
            // nothing.
            if (!IsBound)
                return;
            
            // The view model must implement IGarvanexObjectViewModel as well as ICSObjectViewModel, or
            // this cast throws InvalidCastException.
            var actions = ((IGarvanexObjectViewModel)(ICSObjectViewModel)ViewModel).GetRelatedItemsActions();
            // A null action list ends the click before the previous menu bindings are touched, so
            // they stay registered.
            if (actions == null)
                return;

            // Unregisters the bindings of the previous menu, so repeated clicks do not leave a
            // growing number of registered binding sets.
            if (_menuControlBindings != null)
                ControlBindings.Unregister(_menuControlBindings);
            
            // New bindings owned by the drop-down button. The popup menu and every menu item
            // binding built below are attached to this set.
            _menuControlBindings = new Garvanex.Infrastructure.Bindings.ControlBindings(_relatedDropDown);
            // The set is registered before any menu exists. If CreatePopupMenu then returns null
            // for an empty action list, the set stays registered until the next click unregisters
            // it.
            ControlBindings.Register(_menuControlBindings);
            
            // Returns null when the list is empty, and in that case nothing is shown.
            var pm = CreatePopupMenu(actions, _menuControlBindings);
            // An empty action list leads here, so a click with no related items shows no menu.
            if (pm == null)
                return;
            
            // Hooked so that closing the menu unregisters this menu's bindings. The handler also
            // removes itself from the menu.
            pm.CloseUp += menu_CloseUp;
            
            // The menu is drawn with the application's default DevExpress look and feel, so it
            // matches the current skin.
            var defaultLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
            // The point is relative to _relatedDropDown: x 0 aligns the menu with the button's
            // left edge, and y is one pixel below its bottom. For a 24-pixel-high button the menu
            // opens at (0, 25).
            var loc = new Point(0, _relatedDropDown.Height + 1);
            // Shows the menu anchored to the drop-down button at loc, with a SkinMenuManager built
            // from the default look and feel.
            pm.Show(new DevExpress.Utils.Menu.SkinMenuManager(defaultLookAndFeel), _relatedDropDown, loc);
        }

        /// <summary>
        /// Builds a DevExpress popup menu with one item per action, in list order, and registers
        /// the menu and its item bindings with the given set. It returns null for an empty list. A
        /// null list would throw from Any, but the click handler only passes a list it has already
        /// checked for null.
        /// </summary>
        private DevExpress.Utils.Menu.DXPopupMenu CreatePopupMenu(IList<UserAction> actions, Garvanex.Infrastructure.Bindings.ControlBindings controlBindings)
        {
            // Returns before creating any menu, so nothing is registered with controlBindings for
            // an empty list.
            if (!actions.Any())
                return null;
            
            // MenuViewType.Menu gives a plain popup menu.
            var pm = new DXPopupMenu {MenuViewType = DevExpress.Utils.Menu.MenuViewType.Menu};
            // The menu is registered with the same binding set as its items, so one Unregister
            // call on that set covers the whole menu.
            controlBindings.Register(pm);
            
            // Items are added in the order the actions come in. Two equal actions in the list
            // would give two separate items.
            foreach (UserAction action in actions)
            {
                // A new item per action; items are not reused between menus, because each click
                // builds a new menu.
                var mi = new DXMenuItem();
                // Command binding between the menu item and its action.
                controlBindings.AddCommandBinding(mi, action);
                
                // The item's Caption is bound to the action's Text by property-changed binding.
                controlBindings.AddNotifyPropertyChangedBinding(mi, x => x.Caption, action, x => x.Text);
                // The item's Image is bound the same way, to the action's Image.
                controlBindings.AddNotifyPropertyChangedBinding(mi, x => x.Image, action,x => x.Image);
                
                // Items are added after their bindings are set up.
                pm.Items.Add(mi);
            }

            // The caller hooks CloseUp and shows the menu; this method only builds it.
            return pm;
        }

        /// <summary>
        /// Runs when a view model is bound. It casts to ICSObjectViewModel, so a view model without
        /// that interface throws InvalidCastException here.
        /// </summary>
        void CsObjectView_ViewModelBinding(object sender, EventArgs e)
        {
            // The same cast that GetDefaultViewInfo makes; the view model is expected to implement
            // this interface.
            var vm = (ICSObjectViewModel)ViewModel;
            
            // Binds the drop-down's Visible to ShowRelatedItems, so the button shows only while
            // the view model reports related items.
            ControlBindings.AddBinding(_relatedDropDown, x => x.Visible, vm, x => x.ShowRelatedItems);
        }

        /// <summary>
        /// Empty, so unbinding does nothing in this class; the visibility binding added in the
        /// binding handler is not removed here.
        /// </summary>
        void CsObjectView_ViewModelUnbinding(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when the popup menu closes. Removing the handler first keeps the closed menu from
        /// holding a reference to this view through its CloseUp event.
        /// </summary>
        private void menu_CloseUp(object sender, EventArgs e)
        {
            ((DXPopupMenu)sender).CloseUp -= menu_CloseUp;
            // Unregisters the bindings for the menu that just closed. The same set would be
            // unregistered again on the next click, because the field is kept.
            if (_menuControlBindings != null)
                ControlBindings.Unregister(_menuControlBindings);
        }
        
        /// <summary>
        /// Disposes the designer container only during explicit disposal, not from a finalizer,
        /// then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if disposal happens
            // before that method ran.
            if (disposing && (components != null))
            {
                // Disposes whatever the designer added to the container.
                components.Dispose();
            }
            // Lets BaseObjectView release the controls and resources it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It suspends layout on LeftCommandPanel, _leftFlow and the view,
        /// nests the drop-down in the flow panel and the flow panel in LeftCommandPanel, and
        /// applies localized properties from the resource file. It sets the Garvanex style kinds,
        /// hides the DevExpress drop-down arrow and hooks Click. Layout is then resumed from the
        /// outer panel inward, with PerformLayout on the flow panel and the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.CsObjectView));
            this._leftFlow = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._relatedDropDown = new Garvanex.Controls.Controls.GarvanexDropDownButton();
            this.LeftCommandPanel.SuspendLayout();
            this._leftFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Controls.Add(this._leftFlow);
            // 
            // _leftFlow
            // 
            this._leftFlow.Controls.Add(this._relatedDropDown);
            this._leftFlow.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexFlowLayoutPanel_BackgroundHeader;
            resources.ApplyResources(this._leftFlow, "_leftFlow");
            this._leftFlow.Name = "_leftFlow";
            // 
            // _relatedDropDown
            // 
            resources.ApplyResources(this._relatedDropDown, "_relatedDropDown");
            this._relatedDropDown.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GarvanexDropDownButton_DropDownArrowStyle;
            this._relatedDropDown.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlFar_Transparent;
            this._relatedDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._relatedDropDown.Name = "_relatedDropDown";
            this._relatedDropDown.Click += new System.EventHandler(this._relatedDropDown_Click);
            // 
            // CsObjectView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CsObjectView";
            this.LeftCommandPanel.ResumeLayout(false);
            this._leftFlow.ResumeLayout(false);
            this._leftFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
