using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public class EventView : CsObjectView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    public EventView()
    {
      InitializeComponent();

      ViewInfos.Add(
        PageViewType.UnknownEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
        new Garvanex.Views.ViewWrapper
        {
          View = new UnknownEventDetailView
          {
            ViewModel = new UnknownEventDetailViewModel(),
            Margin = new Padding(0)
          },
          Caption = Resources.EventView_Caption
        }
      });

      ViewInfos.Add(
        PageViewType.DigitalInputEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
        new Garvanex.Views.ViewWrapper
        {
          View = new DigitalInputEventDetailView
          {
            ViewModel = new DigitalInputEventDetailViewModel(),
            Margin = new Padding(0)
          },
          Caption = Resources.EventView_Caption
        }
      });

      ViewInfos.Add(
        PageViewType.VcaEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
        new Garvanex.Views.ViewWrapper
        {
          View = new VcaEventDetailView
          {
            ViewModel = new VcaEventDetailViewModel(),
            Margin = new Padding(0)
          },
          Caption = Resources.EventView_Caption
        }
      });

      ViewInfos.Add(
        PageViewType.DeviceChannelEvent,
        new ViewInfo
    {
      Text = Resources.EventView_Text,
      Image = ImageHelper.GetImage16(ImageType.Eventletter),
      Activator = () =>
        new Garvanex.Views.ViewWrapper
        {
          View = new DeviceChannelEventDetailView
          {
            ViewModel = new DeviceChannelEventDetailViewModel(),
            Margin = new Padding(0)
          },
          Caption = Resources.EventView_Caption
        }
    });

      ViewInfos.Add(
        PageViewType.ExternalServiceEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper
          {
            View = new ExternalServiceDetailView
            {
              ViewModel = new ExternalServciceEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.ScheduledEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
        new Garvanex.Views.ViewWrapper
        {
          View = new ScheduledEventDetailView
          {
            ViewModel = new ScheduledEventDetailViewModel(),
            Margin = new Padding(0)
          },
          Caption = Resources.EventView_Caption
        }
      });

      ViewInfos.Add(
        PageViewType.ChannelConditionEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper
          {
            View = new ConditionEventDetailView
            {
              ViewModel = new ConditionEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.CounterConditionEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new CounterConditionEventDetailView
            {
              ViewModel = new CounterConditionEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.BolidOrionCameraEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new BolidOrionCameraEventDetailView
            {
              ViewModel = new BolidOrionCameraEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.BolidOrionEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new BolidOrionEventDetailView
            {
              ViewModel = new BolidOrionEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.AccessControlDoorEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new AccessControlDoorEventDetailView
            {
              ViewModel = new AccessControlDoorEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
              PageViewType.AccessControlSecurityZoneEvent,
              new ViewInfo
              {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Eventletter),
                Activator = () =>
                  new Garvanex.Views.ViewWrapper()
                  {
                    View = new AccessControlSecurityItemEventDetailView
                    {
              ViewModel = new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityZoneEventDetailViewModel(),
              Margin = new Padding(0)
                    },
                    Caption = Resources.EventView_Caption
                  }
              });

      ViewInfos.Add(
        PageViewType.AccessControlSecurityPartitionEvent,
        new ViewInfo
        {
          Text = Resources.EventView_Text,
          Image = ImageHelper.GetImage16(ImageType.Eventletter),
          Activator = () =>
            new Garvanex.Views.ViewWrapper()
            {
              View = new AccessControlSecurityItemEventDetailView
              {
                          ViewModel = new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityPartitionEventDetailViewModel(),
                          Margin = new Padding(0)
              },
              Caption = Resources.EventView_Caption
            }
        });

      ViewInfos.Add(
              PageViewType.AccessControlSecurityOutputEvent,
              new ViewInfo
              {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Eventletter),
                Activator = () =>
                  new Garvanex.Views.ViewWrapper()
                  {
                    View = new AccessControlSecurityItemEventDetailView
                    {
              ViewModel = new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityOutputEventDetailViewModel(),
              Margin = new Padding(0)
                    },
                    Caption = Resources.EventView_Caption
                  }
              });

      ViewInfos.Add(
        PageViewType.AccessControlEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new AccessControlEventDetailView
            {
              ViewModel = new AccessControlEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.OpcClientEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new OpcClientEventDetailView
            {
              ViewModel = new OpcClientEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.ExternalEvent,
        new ViewInfo
        {
          Text = Resources.EventView_Text,
          Image = ImageHelper.GetImage16(ImageType.Eventletter),
          Activator = () =>
            new Garvanex.Views.ViewWrapper()
            {
              View = new ExternalEventDetailView
              {
                ViewModel = new ExternalEventDetailViewModel(),
                Margin = new Padding(0)
              },
              Caption = Resources.EventView_Caption
            }
        });

      ViewInfos.Add(
        PageViewType.VideoWallEvent,
        new ViewInfo
        {
          Text = Resources.EventView_Text,
          Image = ImageHelper.GetImage16(ImageType.Eventletter),
          Activator = () =>
            new Garvanex.Views.ViewWrapper()
            {
              View = new VideoWallEventDetailView
              {
                ViewModel = new VideoWallEventDetailViewModel(),
                Margin = new Padding(0)
              },
              Caption = Resources.EventView_Caption
            }
        });

      ViewInfos.Add(
        PageViewType.DataSourceEvent,
        new ViewInfo
        {
          Text = Resources.EventView_Text,
          Image = ImageHelper.GetImage16(ImageType.Eventletter),
          Activator = () =>
            new Garvanex.Views.ViewWrapper()
            {
              View = new DataSourceEventDetailView
              {
                ViewModel = new DataSourceEventDetailViewModel(),
                Margin = new Padding(0)
              },
              Caption = Resources.EventView_Caption
            }
        });

      ViewInfos.Add(
        PageViewType.RecordingServerConnectionEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new RecordingServerConnectionEventDetailView
            {
              ViewModel = new RecordingServerConnectionEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.VariableConditionEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new VariableConditionEventDetailView
            {
              ViewModel = new VariableConditionEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.TagsMatchedEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new TagsMatchedEventDetailView
            {
              ViewModel = new TagsMatchedEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.MqttClientEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new MqttClientEventDetailView
            {
              ViewModel = new MqttClientEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.SmsMessageReceivedEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new SmsMessageReceivedEventDetailView
            {
              ViewModel = new SmsMessageReceivedEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.ModbusClientEvent,
        new ViewInfo
      {
        Text = Resources.EventView_Text,
        Image = ImageHelper.GetImage16(ImageType.Eventletter),
        Activator = () =>
          new Garvanex.Views.ViewWrapper()
          {
            View = new ModbusClientEventDetailView
            {
              ViewModel = new ModbusClientEventDetailViewModel(),
              Margin = new Padding(0)
            },
            Caption = Resources.EventView_Caption
          }
      });

      ViewInfos.Add(
        PageViewType.DefaultEvent,
        new ViewInfo
        {
          Text = Resources.EventView_Text,
          Image = ImageHelper.GetImage16(ImageType.Eventletter),
          Activator = () =>
            new Garvanex.Views.ViewWrapper()
            {
              View = new DefaultEventDetailView
              {
                ViewModel = new DefaultEventDetailViewModel(),
                Margin = new Padding(0)
              },
              Caption = Resources.EventView_Caption
            }
        });

      this.ViewModel = new EventViewModel();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
      this.SuspendLayout();
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "UserView";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
