using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.WfHost;

namespace Garvanex.Controls.Map
{
    /// <summary>
    /// A map editor: a tool bar with a button per kind of item over the host the map is drawn in.
    /// A checked button makes the next click on an empty place of the map add an item of its kind;
    /// the Delete key removes the item last clicked. An editor whose items have properties shows
    /// those of the item last clicked in a property grid beside the map.
    /// </summary>
    public abstract class GarvanexMapEditor : UserControl
    {
        private readonly ToolStrip _toolStrip;
        private readonly CustomPropertyGridControl _propertyGrid;
        private readonly Dictionary<MapItemType, MapEditorItem> _items = new Dictionary<MapItemType, MapEditorItem>();
        private MapItem _selectedItem;

        protected GarvanexMapEditor(MapEditorController controller)
        {
            MapWfHost = new MapWfHost(controller) { Dock = DockStyle.Fill, Name = "_mapWfHost" };
            _toolStrip = new ToolStrip { Dock = DockStyle.Top, Name = "_toolStrip" };
            foreach (MapItemType type in Enum.GetValues(typeof(MapItemType)))
            {
                var item = new MapEditorItem(this, type);
                _items.Add(type, item);
                _toolStrip.Items.Add(item.Button);
            }

            _propertyGrid = new CustomPropertyGridControl { Dock = DockStyle.Right, Width = 260, Name = "_propertyGrid", Visible = false };
            _propertyGrid.PropertyValueChanged += (sender, e) => OnItemPropertiesUpdated();
            Controls.Add(MapWfHost);
            Controls.Add(_toolStrip);
            Controls.Add(_propertyGrid);
            controller.ItemClicked += (sender, e) => Select(e.MapItem);
            controller.ItemsCollectionUpdated += (sender, e) =>
            {
                if (_selectedItem != null && _selectedItem.SceneData == null)
                {
                    Select(null);
                }
            };
            MapWfHost.KeyDown += MapWfHost_KeyDown;
        }

        /// <summary>
        /// Raised when the editor's window was made, which the render resources belong to.
        /// </summary>
        public event EventHandler ResourcesUpdated;

        public MapWfHost MapWfHost { get; }

        /// <summary>
        /// The tool of each kind of item.
        /// </summary>
        public IReadOnlyDictionary<MapItemType, MapEditorItem> Items => _items;

        /// <summary>
        /// Gives the controller the factory of the items the tools add.
        /// </summary>
        public void Initialize(IMapDataFactory factory)
        {
            MapWfHost.Controller.Factory = factory;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ResourcesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checks the tool of the type (or none) and unchecks the others.
        /// </summary>
        internal void SelectTool(MapItemType? type)
        {
            MapWfHost.Controller.NewItemType = type;
            foreach (MapEditorItem item in _items.Values)
            {
                item.Button.Checked = item.Type == type;
            }
        }

        /// <summary>
        /// Whether the property grid is shown beside the map: it stays there while items are
        /// clicked, so that the map keeps its size (and a geo map its items' places on screen).
        /// </summary>
        protected bool ShowsItemProperties
        {
            get { return _propertyGrid.Visible; }
            set { _propertyGrid.Visible = value; }
        }

        /// <summary>
        /// Makes the item the one the Delete key removes and shows its properties (none for an
        /// item without any).
        /// </summary>
        private void Select(MapItem item)
        {
            if (_selectedItem?.UiProperties != null)
            {
                _selectedItem.UiProperties.Updated -= UiProperties_Updated;
            }

            _selectedItem = item;
            IUiProperties properties = item?.UiProperties;
            if (properties != null)
            {
                properties.Updated += UiProperties_Updated;
            }

            _propertyGrid.SelectedObject = properties;
        }

        private void UiProperties_Updated(object sender, EventArgs e)
        {
            OnItemPropertiesUpdated();
        }

        /// <summary>
        /// A property of the selected item was changed: the grid shows the item's values again
        /// (one change may change others), and the map is drawn again and counts as touched.
        /// </summary>
        private void OnItemPropertiesUpdated()
        {
            _propertyGrid.UpdateValues();
            MapWfHost.Controller.OnItemUpdated();
        }

        private void MapWfHost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && _selectedItem != null)
            {
                MapWfHost.Controller.RemoveItem(_selectedItem);
                Select(null);
            }
        }
    }

    /// <summary>
    /// The tool of one kind of item.
    /// </summary>
    public class MapEditorItem
    {
        internal MapEditorItem(GarvanexMapEditor editor, MapItemType type)
        {
            Type = type;
            Button = new ToolStripButton(type.ToString()) { Name = "_tool" + type, CheckOnClick = false };
            Button.Click += (sender, e) => editor.SelectTool(Button.Checked ? (MapItemType?)null : type);
        }

        public MapItemType Type { get; }

        internal ToolStripButton Button { get; }

        /// <summary>
        /// False hides the tool, so items of the kind can't be added.
        /// </summary>
        public bool Visible
        {
            get { return Button.Available; }
            set { Button.Available = value; }
        }
    }
}
