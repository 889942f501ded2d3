using System;

namespace CentralServer
{
    /// <summary>
    /// A text tag that actions put into their messages.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Tag)]
    public class Tag : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Tag; }
        }

        /// <summary>
        /// The kinds of subject a tag may be given to, as bits.
        /// </summary>
        [Flags]
        public enum Flags
        {
            None = 0,

            /// <summary>
            /// Licence-plate-recognition subjects.
            /// </summary>
            Lpr = 1,

            /// <summary>
            /// Face-recognition subjects.
            /// </summary>
            Fr = 2
        }

        /// <summary>
        /// The tag's colour, as ARGB.
        /// </summary>
        public int ArgbColor { get; set; }

        public Flags TagFlags { get; set; }
    }
}
