using System;

namespace CentralServer
{
    /// <summary>
    /// A variable an outside system offers to bind to: its token (its id there) and its name.
    /// </summary>
    [Serializable]
    public class VariableDef
    {
        public string Token { get; set; }

        public string Name { get; set; }
    }
}
