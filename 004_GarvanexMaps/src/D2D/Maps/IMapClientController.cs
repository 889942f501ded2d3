using System;
using System.Collections.Generic;
using System.Windows;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Shows a map to its user: the view (pan, zoom, PTZ), the items' states (selected, hidden,
    /// blinking, highlighted) and the user's clicks, drags and pointing at items. Changes are made
    /// under <see cref="Lock"/>.
    /// </summary>
    public interface IMapClientController : IDisposable
    {
        event EventHandler<MapItemEvenArgs> ItemClicked;

        event EventHandler<MapItemEvenArgs> ItemDoubleClicked;

        /// <summary>
        /// The pointer moved onto an item or off every item (a null item).
        /// </summary>
        event EventHandler<MapItemEvenArgs> ItemMouseOver;

        event EventHandler<MapItemEvenArgs> ItemDragged;

        event EventHandler<MapItemGroupEvenArgs> ItemGroupSelected;

        event EventHandler RelativeViewPortChanged;

        /// <summary>
        /// The scene or its view changed and should be drawn again.
        /// </summary>
        event EventHandler Updated;

        /// <summary>
        /// The map and its view; the renderer draws a clone.
        /// </summary>
        SceneData Data { get; }

        IUiEventSource UiEventSource { get; set; }

        /// <summary>
        /// The part of the map shown, relative to its bounds (0..1 each way).
        /// </summary>
        Rect RelativeViewPort { get; set; }

        /// <summary>
        /// The render target's size in pixels.
        /// </summary>
        Size ClientSize { get; set; }

        Rect ClipRect { get; set; }

        PtzData Ptz { get; set; }

        IDisposable Lock();

        SceneData GetData();

        void SetData(MapData data);

        /// <summary>
        /// Shows the whole map.
        /// </summary>
        void Reset();

        void RequestUpdate();

        /// <summary>
        /// The topmost shown item whose icon holds the point of the render target, or null.
        /// </summary>
        MapItem GetItemsByHitPoint(double x, double y);

        void SetActiveItems(IList<MapItem> items);

        /// <summary>
        /// Moves the view so that the item is shown, when it is not.
        /// </summary>
        void BringIntoView(MapItem item);

        void BlinkItem(MapItem item, double milliseconds);

        void HighlightItem(MapItem item, double milliseconds);

        void ResetBlink(MapItem item);

        void ResetWarn(MapItem item);

        /// <summary>
        /// Ends the item's blinking and highlighting.
        /// </summary>
        void ResetItem(MapItem item);

        void ResetItems();
    }
}
