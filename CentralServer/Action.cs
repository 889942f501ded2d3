using System;

namespace CentralServer
{
    /// <summary>
    /// A command the server runs when a rule fires.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Action)]
    public class Action : Resource, IParameterized
    {
        public override ResourceType Type
        {
            get { return ResourceType.Action; }
        }

        public ActionTypes ActionType { get; set; }

        /// <summary>
        /// The resource the action works on, 0 for none.
        /// </summary>
        public int TargetId { get; set; }

        /// <summary>
        /// The action type's settings: plain text for some types, a data object as XML for others
        /// (see <see cref="ParameterHelper"/>).
        /// </summary>
        public string Parameters { get; set; }

        /// <summary>
        /// A further resource the action's type uses, e.g. the map a highlight-on-map action shows.
        /// </summary>
        public int ResourceParameterId { get; set; }
    }

    /// <summary>
    /// The settings of a write-to-audit-log action: the text written and whether the record is
    /// marked critical.
    /// </summary>
    [Serializable]
    public class AuditLogAction
    {
        public string TextTemplate { get; set; }

        public bool IsCritical { get; set; }
    }
}
