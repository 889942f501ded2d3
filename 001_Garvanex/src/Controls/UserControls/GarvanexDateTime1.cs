using System.ComponentModel;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A date and time edit with a caption and a description.
    /// </summary>
    public class GarvanexDateTime1 : GarvanexEditBox<GarvanexDateTimeEdit>
    {
        public GarvanexDateTime1()
            : base(new GarvanexDateTimeEdit { Name = "DateTimeEdit" })
        {
        }

        public GarvanexDateTimeEdit DateTimeEdit => Edit;

        /// <summary>
        /// Whether the date is edited too, or only the time of day.
        /// </summary>
        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return Edit.IsDateVisible; }
            set { Edit.IsDateVisible = value; }
        }
    }
}
