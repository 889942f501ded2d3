using System;

namespace CentralServer
{
    /// <summary>
    /// A subject of recognition; the object type of every kind of subject.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Subject)]
    public abstract class Subject : Resource
    {
        /// <summary>
        /// The subject's colour, as ARGB.
        /// </summary>
        public int ArgbColor { get; set; }

        /// <summary>
        /// The text recognitions are matched against.
        /// </summary>
        public string Pattern { get; set; }

        /// <summary>
        /// Whether the pattern is a mask (with wildcards) rather than the exact text.
        /// </summary>
        public bool Mask { get; set; }
    }
}
