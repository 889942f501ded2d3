using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell
{
    /// <summary>
    /// The lists the shell's lookup editors offer: each value with its display name.
    /// </summary>
    public class Lookups
    {
        public IList<LookupEntry<RunProgramWindowMode>> RunProgramWindowModes
        {
            get { return Enum.GetValues(typeof(RunProgramWindowMode)).Cast<RunProgramWindowMode>().ToLookupEntries().ToList(); }
        }
    }
}
