// Stands in for the central server's table of the resource types each action type can act on.
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// The resource types each action type accepts as its target; types that take no target
    /// (write to the application log, send an HTTP request) are absent.
    /// </summary>
    internal static class ActionTargets
    {
        private static readonly ResourceType[] Channel = { ResourceType.Channel };
        private static readonly ResourceType[] Server = { ResourceType.Server };

        public static Dictionary<ActionTypes, IList<ResourceType>> Create()
        {
            return new Dictionary<ActionTypes, IList<ResourceType>>
            {
                { ActionTypes.WriteToAuditLogAction, new[] { ResourceType.Server, ResourceType.Device, ResourceType.Channel } },
                { ActionTypes.ActivateRecordingProfileAction, Channel },
                { ActionTypes.ActivateSubstreamRecordingProfileAction, Channel },
                { ActionTypes.SendMailAction, Server },
                { ActionTypes.SendMailAndSnapshotAction, Channel },
                { ActionTypes.SendSmsAction, Server },
                { ActionTypes.RunProgramAction, Server },
                { ActionTypes.ActivatePtzPresetAction, Channel },
                { ActionTypes.ActivatePtzTourAction, Channel },
                { ActionTypes.ControlDigitalOutputAction, Channel },
                { ActionTypes.PopupObjectAction, new[] { ResourceType.Channel, ResourceType.VideoWall } },
                { ActionTypes.HighlightOnMapAction, Channel },
                { ActionTypes.SnmpTrapAction, Server },
                { ActionTypes.CreateBookmarkAction, Channel },
                { ActionTypes.SendEventToClientAction, new[] { ResourceType.User, ResourceType.UserGroup } },
                { ActionTypes.ExternalServiceAction, new[] { ResourceType.ExternalService } },
                { ActionTypes.ExportSnapshotAction, Channel },
                { ActionTypes.StartAudioOutputAction, Channel },
                { ActionTypes.StopAudioOutputAction, Channel },
                { ActionTypes.BolidOrionAction, new[] { ResourceType.AccessControl } },
                { ActionTypes.ManageAccessControlDoorAction, new[] { ResourceType.AccessControlDoor } },
                { ActionTypes.ManageAccessControlPartitionAction, new[] { ResourceType.AccessControlPartition } },
                { ActionTypes.ManageAccessControlZoneAction, new[] { ResourceType.AccessControlZone } },
                { ActionTypes.ManageAccessControlOutputAction, new[] { ResourceType.AccessControlOutput } },
                { ActionTypes.AccessControlAction, new[] { ResourceType.AccessControlSystem } },
                { ActionTypes.OpcClientAction, new[] { ResourceType.OpcClientConfig } },
                { ActionTypes.ChannelAction, Channel },
                { ActionTypes.MqttClientAction, new[] { ResourceType.MqttClient } },
                { ActionTypes.ModbusClientAction, new[] { ResourceType.ModbusClient } },
                { ActionTypes.Record, Channel },
            };
        }
    }
}
