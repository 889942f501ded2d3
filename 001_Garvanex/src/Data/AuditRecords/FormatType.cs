namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// How the value of an audit record's field is turned into text.
    /// </summary>
    public enum FormatType
    {
        /// <summary>The value's own text.</summary>
        Default,

        /// <summary>The id of a configured object, shown as its name.</summary>
        ResourceId,

        /// <summary>A value of the field's enum type.</summary>
        Enum,

        /// <summary>A combination of the flags of the field's enum type.</summary>
        EnumFlag,

        /// <summary>A time as an OLE Automation date, in the server's time.</summary>
        Date,

        /// <summary>A time as an OLE Automation date, in UTC.</summary>
        DateUtc,

        /// <summary>A server error code.</summary>
        Error,

        /// <summary>A number shown in hexadecimal.</summary>
        Hex,

        /// <summary>The id of an object of the field's type.</summary>
        ObjectId,

        /// <summary>The type of a configured object.</summary>
        ObjectType,

        /// <summary>A span of time in days.</summary>
        TimeSpan,
    }
}
