/*
 * Builds a detail control that maps each of thirty-three action kinds, keyed by PageViewType, to a
 * page description and a factory for that page's view. The constructor runs the designer setup
 * first. It then adds ViewInfo entries, each holding a label, the event icon and an Activator
 * lambda that, when invoked, wraps a newly created detail view and its view model in a
 * ViewWrapper. Several keys share one detail view class and differ only in the view model built
 * for them. An ActionViewModel is attached once every entry exists, and Dispose(bool) releases the
 * designer container before passing control to the base class.
 */
using System.ComponentModel;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Specialises CsObjectView for actions by filling the inherited ViewInfos table and ViewModel
    /// in its constructor; it adds no public members of its own.
    /// </summary>
    public class ActionView : CsObjectView
    {
        /// <summary>
        /// Designer component container; Dispose(bool) disposes it only when managed disposal is
        /// requested and the field is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Order matters here: designer setup comes first, then every ViewInfos registration, then
        /// the view model. This constructor creates only the ViewInfo objects, their resource
        /// strings and icons; none of the detail views or their view models are created here.
        /// </summary>
        public ActionView() : base()
        {
            // Applies the designer resources and layout to this control before anything is
            // registered, so the registrations below run against an initialised control.
            InitializeComponent();
            // Every entry below follows this pattern. Text and Image are evaluated now, while the
            // constructor runs, but View and ViewModel are built only inside Activator. Each call
            // to Activator therefore returns a new ViewWrapper holding a new view and a new view
            // model, so two activations of UnknownAction never share state. Margin = new
            // Padding(0) sets all four margins of the view to zero, and Caption here reuses the
            // same resource as Text.
            this.ViewInfos.Add(PageViewType.UnknownAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new UnknownActionDetailView
                    {
                        ViewModel = new UnknownActionDetailViewModel(),
                        Margin = new Padding(0)
                    },
                    Caption = Properties.Resources.ActionView_Str_Details
                }
            });
            // Application log entry: WriteToApplicationLogActionDetailView paired with
            // WriteToApplicationLogActionDetailViewModel, built with its parameterless
            // constructor. It carries the same Text, Caption and icon as UnknownAction, so such
            // entries differ by key and view class rather than by label.
            this.ViewInfos.Add(PageViewType.WriteToApplicationLogAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new WriteToApplicationLogActionDetailView
                    {
                        ViewModel = new WriteToApplicationLogActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Audit log entry, shaped like the application log one but with its own view and view
            // model classes; each PageViewType key is added exactly once in this constructor.
            this.ViewInfos.Add(PageViewType.WriteToAuditLogAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new WriteToAuditLogActionDetailView
                    {
                        ViewModel = new WriteToAuditLogActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // ActivateRecordingProfileActionDetailView is registered here and again for the next
            // key. This view model receives
            // CentralServer.ActionTypes.ActivateRecordingProfileAction, and that constructor
            // argument is the only difference between the two registrations.
            this.ViewInfos.Add(PageViewType.ActivateRecordingProfileAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ActivateRecordingProfileActionDetailView
                    {
                        ViewModel = new ActivateRecordingProfileActionDetailViewModel(CentralServer.ActionTypes.ActivateRecordingProfileAction),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // For example, activating PageViewType.ActivateSubstreamRecordingProfileAction yields
            // the same ActivateRecordingProfileActionDetailView class as the previous key, but its
            // view model is constructed with
            // CentralServer.ActionTypes.ActivateSubstreamRecordingProfileAction. Keep the two
            // entries in step, since only that argument tells them apart.
            this.ViewInfos.Add(PageViewType.ActivateSubstreamRecordingProfileAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ActivateRecordingProfileActionDetailView
                    {
                        ViewModel = new ActivateRecordingProfileActionDetailViewModel(CentralServer.ActionTypes.ActivateSubstreamRecordingProfileAction),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Mail entry: SendMailActionDetailView with a parameterless
            // SendMailActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.SendMailAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SendMailActionDetailView
                    {
                        ViewModel = new SendMailActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // The view model type for mail plus snapshot is SendMailAndSnapshotDetailViewModel,
            // paired with SendMailAndSnapshotActionDetailView; it is a separate pair from the
            // plain mail entry above, not a reuse of it.
            this.ViewInfos.Add(PageViewType.SendMailAndSnapshotAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SendMailAndSnapshotActionDetailView
                    {
                        ViewModel = new SendMailAndSnapshotDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // SMS entry, with its own view and view model pair built anew on each activation.
            this.ViewInfos.Add(PageViewType.SendSmsAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SendSmsActionDetailView
                    {
                        ViewModel = new SendSmsActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Program launch entry: RunProgramActionDetailView and
            // RunProgramActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.RunProgramAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new RunProgramActionDetailView
                    {
                        ViewModel = new RunProgramActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // PTZ preset entry. Presets and tours use two distinct view classes,
            // ActivatePtzPresetActionDetailView and ActivatePtzTourActionDetailView, unlike the
            // recording profile keys, which share one view class.
            this.ViewInfos.Add(PageViewType.ActivatePtzPresetAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ActivatePtzPresetActionDetailView
                    {
                        ViewModel = new ActivatePtzPresetActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // PTZ tour entry, paired with ActivatePtzTourActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ActivatePtzTourAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ActivatePtzTourActionDetailView
                    {
                        ViewModel = new ActivatePtzTourActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Digital output entry: ControlDigitalOutputActionDetailView with its parameterless
            // view model.
            this.ViewInfos.Add(PageViewType.ControlDigitalOutputAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ControlDigitalOutputActionDetailView
                    {
                        ViewModel = new ControlDigitalOutputActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Popup entry: PopupObjectActionDetailView and PopupObjectActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.PopupObjectAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new PopupObjectActionDetailView
                    {
                        ViewModel = new PopupObjectActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Map highlight entry: HighlightOnMapActionDetailView and
            // HighlightOnMapActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.HighlightOnMapAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new HighlightOnMapActionDetailView
                    {
                        ViewModel = new HighlightOnMapActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // HTTP request entry: SendHttpRequestActionDetailView and
            // SendHttpRequestActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.SendHttpRequestAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SendHttpRequestActionDetailView
                    {
                        ViewModel = new SendHttpRequestActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // SNMP trap entry: SnmpTrapActionDetailView and SnmpTrapActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.SnmpTrapAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SnmpTrapActionDetailView
                    {
                        ViewModel = new SnmpTrapActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Bookmark entry: CreateBookmarkActionDetailView and
            // CreateBookmarkActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.CreateBookmarkAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new CreateBookmarkActionDetailView
                    {
                        ViewModel = new CreateBookmarkActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Client event entry: SendEventToClientActionDetailView and
            // SendEventToClientActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.SendEventToClientAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new SendEventToClientActionDetailView
                    {
                        ViewModel = new SendEventToClientActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // External service entry: ExternalServiceActionDetailView and
            // ExternalServiceActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ExternalServiceAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ExternalServiceActionDetailView
                    {
                        ViewModel = new ExternalServiceActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Snapshot export entry: ExportSnapshotActionDetailView and
            // ExportSnapshotActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ExportSnapshotAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ExportSnapshotActionDetailView
                    {
                        ViewModel = new ExportSnapshotActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Audio start entry. Start and stop are registered under two keys with two separate
            // view and view model pairs, so changing one page's classes leaves the other
            // untouched.
            this.ViewInfos.Add(PageViewType.StartAudioOutputAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new StartAudioOutputActionDetailView
                    {
                        ViewModel = new StartAudioOutputActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Audio stop entry: StopAudioOutputActionDetailView and
            // StopAudioOutputActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.StopAudioOutputAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new StopAudioOutputActionDetailView
                    {
                        ViewModel = new StopAudioOutputActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // BolidOrionAction entry: BolidOrionActionDetailView and
            // BolidOrionActionDetailViewModel, still labelled with ActionView_Str_Details. The
            // next four entries switch to other resources.
            this.ViewInfos.Add(PageViewType.BolidOrionAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new BolidOrionActionDetailView
                    {
                        ViewModel = new BolidOrionActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // From here the label resources change. Text comes from EventView_Text and the wrapper
            // Caption from EventView_Caption, two separate resources, whereas the entries above
            // use ActionView_Str_Details for both. OpcClientActionDetailView is paired with
            // OpcClientActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.OpcClientAction, new ViewInfo
            {
                Text = Properties.Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new OpcClientActionDetailView
                    {
                        ViewModel = new OpcClientActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.EventView_Caption,
                }
            });
            // Channel entry, using the EventView_Text and EventView_Caption labels like the OPC
            // entry.
            this.ViewInfos.Add(PageViewType.ChannelAction, new ViewInfo
            {
                Text = Properties.Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ChannelActionDetailView
                    {
                        ViewModel = new ChannelActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.EventView_Caption,
                }
            });
            // MQTT client entry: MqttClientActionDetailView and MqttClientActionDetailViewModel,
            // with the EventView labels.
            this.ViewInfos.Add(PageViewType.MqttClientAction, new ViewInfo
            {
                Text = Properties.Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new MqttClientActionDetailView
                    {
                        ViewModel = new MqttClientActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.EventView_Caption,
                }
            });
            // Modbus client entry, the last of the four that use the EventView labels; the access
            // control entries that follow return to ActionView_Str_Details.
            this.ViewInfos.Add(PageViewType.ModbusClientAction, new ViewInfo
            {
                Text = Properties.Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new ModbusClientActionDetailView
                    {
                        ViewModel = new ModbusClientActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.EventView_Caption,
                }
            });
            // First of five keys that share AccessControlActionDetailView. Each key gets a
            // different class nested in ManageAccessControlSecurityItemActionDetailViewModel, here
            // AccessControlActionDetailViewModel. Since the view class is the same, that nested
            // view model class is the only difference between the five registrations.
            this.ViewInfos.Add(PageViewType.AccessControlAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new AccessControlActionDetailView
                    {
                        ViewModel = new ManageAccessControlSecurityItemActionDetailViewModel.AccessControlActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Door variant: same view, with the nested
            // ManageAccessControlDoorActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ManageAccessControlDoorAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new AccessControlActionDetailView
                    {
                        ViewModel = new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlDoorActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Partition variant: same view, with the nested
            // ManageAccessControlPartitionActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ManageAccessControlPartitionAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new AccessControlActionDetailView
                    {
                        ViewModel = new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlPartitionActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Zone variant: same view, with the nested
            // ManageAccessControlZoneActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ManageAccessControlZoneAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new AccessControlActionDetailView
                    {
                        ViewModel = new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlZoneActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // Output variant, the fifth and last key that shares AccessControlActionDetailView,
            // using ManageAccessControlOutputActionDetailViewModel.
            this.ViewInfos.Add(PageViewType.ManageAccessControlOutputAction, new ViewInfo
            {
                Text = Properties.Resources.ActionView_Str_Details,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new AccessControlActionDetailView
                    {
                        ViewModel = new ManageAccessControlSecurityItemActionDetailViewModel.ManageAccessControlOutputActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.ActionView_Str_Details,
                }
            });
            // DefaultAction entry: DefaultActionDetailView with DefaultActionDetailViewModel,
            // labelled with EventView_Text and EventView_Caption like the client entries.
            this.ViewInfos.Add(PageViewType.DefaultAction, new ViewInfo
            {
                Text = Properties.Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                Activator = () => new ViewWrapper
                {
                    View = new DefaultActionDetailView
                    {
                        ViewModel = new DefaultActionDetailViewModel(),
                        Margin = new Padding(0),
                    },
                    Caption = Properties.Resources.EventView_Caption,
                }
            });
            // Set after all thirty-three Add calls, so by the time ViewModel holds an
            // ActionViewModel the ViewInfos table is complete.
            this.ViewModel = new ActionViewModel();
        }

        #region --- auto generated code

        /// <summary> 
        /// Требуемый метод конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(User.UserView));
            SuspendLayout();
            // 
            // ActionView
            // 
            resources.ApplyResources(this, "$this");
            Name = "UserView";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are disposed only when disposing is true, which means an explicit
            // Dispose rather than a finalizer call, and only when a container is present.
            if (disposing && components != null)
                components.Dispose();
            // Runs whatever the flag's value, so the base control always gets to release its own
            // resources.
            base.Dispose(disposing);
        }

        #endregion
    }
}
