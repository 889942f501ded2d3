using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell
{
    /// <summary>
    /// The lists the shell's lookups offer, each entry a value with its display name.
    /// </summary>
    public class Lookups
    {
        /// <summary>
        /// The modes in which a server synchronises with the central server.
        /// </summary>
        public IList<LookupEntry<ServerSyncMode>> ServerSynchronizationModes
        {
            get { return Enum.GetValues(typeof(ServerSyncMode)).Cast<ServerSyncMode>().ToLookupEntries().ToList(); }
        }

        /// <summary>
        /// The window modes a run-program action starts its program in.
        /// </summary>
        public IList<LookupEntry<RunProgramWindowMode>> RunProgramWindowModes
        {
            get { return Enum.GetValues(typeof(RunProgramWindowMode)).Cast<RunProgramWindowMode>().ToLookupEntries().ToList(); }
        }

        /// <summary>
        /// A yes/no setting shown as on (true) and off (false).
        /// </summary>
        public IList<LookupEntry<bool>> BoolOnOffLookup
        {
            get
            {
                return new List<LookupEntry<bool>>
                {
                    new LookupEntry<bool>(true, Properties.Resources.Lookups_On),
                    new LookupEntry<bool>(false, Properties.Resources.Lookups_Off)
                };
            }
        }

        /// <summary>
        /// The modes of a rule's pause timer.
        /// </summary>
        public IList<LookupEntry<EventActionRulePauseMode>> EventActionRulePauseModes
        {
            get
            {
                return new List<LookupEntry<EventActionRulePauseMode>>
                {
                    new LookupEntry<EventActionRulePauseMode>(EventActionRulePauseMode.Resettable, Properties.Resources.EventActionRulePauseMode_Resettable),
                    new LookupEntry<EventActionRulePauseMode>(EventActionRulePauseMode.NonResettable, Properties.Resources.EventActionRulePauseMode_NonResettable)
                };
            }
        }

        /// <summary>
        /// The ways a connection to a mail server is secured.
        /// </summary>
        public IList<LookupEntry<MailServerSecurityMode>> MailServerSecurityModes
        {
            get { return Enum.GetValues(typeof(MailServerSecurityMode)).Cast<MailServerSecurityMode>().ToLookupEntries().ToList(); }
        }
    }
}
