using System;
using System.Linq;
using System.Threading;
using System.Windows;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Edits a map scene in a host: the view's pan and zoom, placing, moving and picking items.
    /// Changes to the scene are made under <see cref="Lock"/>, which the host's painting takes too.
    /// </summary>
    public abstract class MapEditorController
    {
        /// <summary>
        /// Half the side of an item's icon in pixels, the square a click hits it in.
        /// </summary>
        public const int IconRadius = 8;

        private readonly object _lock = new object();

        /// <summary>
        /// Raised when the user changed the scene or its view.
        /// </summary>
        public event EventHandler Touched;

        /// <summary>
        /// Raised when items were added to or removed from the scene.
        /// </summary>
        public event EventHandler ItemsCollectionUpdated;

        public event EventHandler<ItemEventArgs> ItemClicked;

        /// <summary>
        /// Raised when the pointer moves over an item, or off every item (with a null item).
        /// </summary>
        public event EventHandler<ItemEventArgs> ItemMouseOver;

        /// <summary>
        /// Raised when the host should draw the scene again.
        /// </summary>
        public event EventHandler UpdateRequested;

        /// <summary>
        /// Makes the items the user places; set when the editor is initialized.
        /// </summary>
        public IMapDataFactory Factory { get; set; }

        /// <summary>
        /// The kind of item the next click on an empty place adds; null: a click adds nothing.
        /// </summary>
        public MapItemType? NewItemType { get; set; }

        /// <summary>
        /// The scene being edited; null until data is set.
        /// </summary>
        public abstract MapData Scene { get; }

        /// <summary>
        /// The size of the host's drawing area in pixels.
        /// </summary>
        public System.Windows.Size ClientSize { get; set; }

        /// <summary>
        /// Holds the scene for the caller until the result is disposed; the same thread may take
        /// it again.
        /// </summary>
        public IDisposable Lock()
        {
            Monitor.Enter(_lock);
            return new Releaser(_lock);
        }

        public void RequestUpdate()
        {
            UpdateRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pixels per scene unit of the view.
        /// </summary>
        public abstract double Scale { get; }

        /// <summary>
        /// The scene point drawn at the host's top left corner.
        /// </summary>
        public abstract Point Origin { get; }

        public Point SceneToClient(Point scene)
        {
            // Origin and Scale are computed on each read (a geo map projects its centre): read once.
            var origin = Origin;
            var scale = Scale;
            return new Point((scene.X - origin.X) * scale, (scene.Y - origin.Y) * scale);
        }

        public Point ClientToScene(Point client)
        {
            var origin = Origin;
            var scale = Scale;
            return new Point(client.X / scale + origin.X, client.Y / scale + origin.Y);
        }

        /// <summary>
        /// The topmost item whose icon holds the point of the host, or null.
        /// </summary>
        public virtual MapItem GetItemByHitPoint(Point client)
        {
            if (Scene == null)
            {
                return null;
            }

            return Scene.Items.Reverse().FirstOrDefault(item =>
            {
                Point p = SceneToClient(item.Location);
                return Math.Abs(p.X - client.X) <= IconRadius && Math.Abs(p.Y - client.Y) <= IconRadius;
            });
        }

        /// <summary>
        /// Adds an item of the type at a point of the host; null when the factory makes none.
        /// </summary>
        public MapItem AddItem(MapItemType type, Point client)
        {
            MapItem item;
            using (Lock())
            {
                item = Factory?.CreateMapItem(Scene, type);
                if (item == null)
                {
                    return null;
                }

                item.Location = ClientToScene(client);
                Scene.Items.Add(item);
            }

            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            OnTouched();
            return item;
        }

        /// <summary>
        /// Moves an item of the scene to a point of the host.
        /// </summary>
        public void MoveItem(MapItem item, Point client)
        {
            using (Lock())
            {
                item.Location = ClientToScene(client);
            }

            OnTouched();
        }

        public void RemoveItem(MapItem item)
        {
            using (Lock())
            {
                if (!Scene.Items.Remove(item))
                {
                    return;
                }
            }

            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            OnTouched();
        }

        /// <summary>
        /// Moves the view by a distance in pixels.
        /// </summary>
        public void Pan(Vector client)
        {
            using (Lock())
            {
                OnPan(new Vector(client.X / Scale, client.Y / Scale));
            }

            OnTouched();
        }

        /// <summary>
        /// Zooms in (positive steps) or out around a point of the host, which stays where it is.
        /// </summary>
        public void Zoom(int steps, Point client)
        {
            using (Lock())
            {
                Point before = ClientToScene(client);
                OnZoom(steps);
                Point after = ClientToScene(client);
                OnPan(before - after);
            }

            OnTouched();
        }

        public void OnItemClicked(MapItem item)
        {
            ItemClicked?.Invoke(this, new ItemEventArgs(item));
        }

        public void OnItemMouseOver(MapItem item)
        {
            ItemMouseOver?.Invoke(this, new ItemEventArgs(item));
        }

        /// <summary>
        /// Tells the editor that an item's properties were changed: the scene is drawn again and
        /// counts as touched.
        /// </summary>
        public void OnItemUpdated()
        {
            OnTouched();
        }

        /// <summary>
        /// Moves the view by a distance in scene units.
        /// </summary>
        protected abstract void OnPan(Vector scene);

        protected abstract void OnZoom(int steps);

        protected void OnTouched()
        {
            RequestUpdate();
            Touched?.Invoke(this, EventArgs.Empty);
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(MapItem mapItem)
            {
                MapItem = mapItem;
            }

            /// <summary>
            /// The item; null when there is none under the pointer.
            /// </summary>
            public MapItem MapItem { get; }
        }

        /// <summary>
        /// Leaves a monitor when disposed: the result of a Lock.
        /// </summary>
        internal sealed class Releaser : IDisposable
        {
            private readonly object _lock;

            public Releaser(object @lock)
            {
                _lock = @lock;
            }

            public void Dispose()
            {
                Monitor.Exit(_lock);
            }
        }
    }

    /// <summary>
    /// A controller of one kind of scene.
    /// </summary>
    public abstract class MapEditorController<TData> : MapEditorController where TData : MapData
    {
        public TData Data { get; private set; }

        public override MapData Scene => Data;

        public void SetData(TData data)
        {
            using (Lock())
            {
                Data = data;
            }

            RequestUpdate();
        }
    }
}
