using System;

namespace CentralServer
{
    /// <summary>
    /// A layout template: the arrangement of cells that layouts are made from.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.LayoutTemplate)]
    public class LayoutTemplate : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.LayoutTemplate; }
        }

        /// <summary>
        /// The grid's rows; 0 while the template has no grid.
        /// </summary>
        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        /// <summary>
        /// The viewports, which cover the grid without overlapping.
        /// </summary>
        public System.Collections.Generic.List<LayoutTemplateCell> Cells { get; set; } = new System.Collections.Generic.List<LayoutTemplateCell>();
    }
}
