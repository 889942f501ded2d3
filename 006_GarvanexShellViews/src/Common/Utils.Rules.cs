using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Wizards.EventActionRules;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user set a rule's pause: its time and mode, starting at the given ones.
        /// Returns true and the new values when the user accepts them.
        /// </summary>
        public static bool SetDelayTimer(ref TimeSpan delay, ref EventActionRulePauseMode pauseMode)
        {
            var view = new PauseTimerView();
            view.ViewModel.Delay = delay;
            view.ViewModel.PauseMode = pauseMode;
            if (!DialogUtils.ShowDialogView(view).IsSuccess)
            {
                return false;
            }

            delay = view.ViewModel.Delay;
            pauseMode = view.ViewModel.PauseMode;
            return true;
        }

        /// <summary>
        /// Lets the user pick one of the event conditions kept on the server, or none, starting at
        /// the given one. Returns true and the picked condition (a resource of id 0 for none).
        /// </summary>
        public static bool SelectEventCondition(ref IResource condition, int serverId)
        {
            var conditions = Globals.CurrentSession.DataReader.GetCache<CentralServer.EventCondition>().Values
                .Where(x => serverId == 0 || x.ServerId == serverId);
            return SelectResource(ref condition, conditions, true);
        }

        /// <summary>
        /// Lets the user pick a channel (of the server when one is given), or none with allowNone,
        /// starting at the given one. Returns true and the picked channel (a resource of id 0 for none).
        /// </summary>
        public static bool SelectChannel(ref IResource channel, int? serverId, bool allowNone)
        {
            var channels = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values
                .Where(x => serverId == null || x.ServerId == serverId);
            return SelectResource(ref channel, channels, allowNone);
        }

        /// <summary>
        /// Lets the user pick one of the doors of the access-control system, starting at the given one.
        /// </summary>
        public static bool SelectDoorConfig(ref int doorId, int accessControlId)
        {
            return SelectAccessControlObject(ref doorId, ResourceType.AccessControlDoor);
        }

        /// <summary>
        /// Lets the user pick one of the security partitions of the access-control system.
        /// </summary>
        public static bool SelectSecurityPartition(ref int partitionId, int accessControlId)
        {
            return SelectAccessControlObject(ref partitionId, ResourceType.AccessControlPartition);
        }

        /// <summary>
        /// Lets the user pick one of the security zones of the access-control system.
        /// </summary>
        public static bool SelectSecurityZone(ref int zoneId, int accessControlId)
        {
            return SelectAccessControlObject(ref zoneId, ResourceType.AccessControlZone);
        }

        /// <summary>
        /// Lets the user pick one of the security outputs of the access-control system.
        /// </summary>
        public static bool SelectSecurityOutput(ref int outputId, int accessControlId)
        {
            return SelectAccessControlObject(ref outputId, ResourceType.AccessControlOutput);
        }

        /// <summary>
        /// The cached resources of the access-control kind; the model holds no link from them to
        /// their system, so every one of the kind is offered.
        /// </summary>
        private static bool SelectAccessControlObject(ref int id, ResourceType type)
        {
            return SelectResource(ref id, Globals.CurrentSession.DataReader.GetCache<Resource>().Values.Where(x => x.Type == type), false);
        }

        private static bool SelectResource<T>(ref IResource resource, IEnumerable<T> resources, bool allowNone) where T : IResource
        {
            var offered = resources.Cast<IResource>().ToList();
            var id = resource?.Id ?? 0;
            if (!SelectResource(ref id, offered, allowNone))
            {
                return false;
            }

            resource = offered.FirstOrDefault(x => x.Id == id) ?? new Resource { Id = 0 };
            return true;
        }
    }
}
