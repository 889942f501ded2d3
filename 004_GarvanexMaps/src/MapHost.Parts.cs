using System;
using System.Collections.Generic;
using System.Threading;
using CentralServer;
using Clt.DomainResources;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Maps.GeoMap;
using Garvanex.Maps.ImageMap;

namespace Garvanex.Maps
{
    public partial class MapHost
    {
        /// <summary>
        /// The state a host starts with: empty status caches, the map data factory of the map
        /// type (a geo map also follows its tile source), no render transform yet, and the
        /// controller and renderer, whose user events the host turns into its own.
        /// </summary>
        private MapHost(ResourceType resourceType)
        {
            _resourceType = resourceType;
            _statuses = new Dictionary<Int32, Status>();
            _channelStatuses = new Dictionary<Int32, ChannelStatus>();
            _accessControlItemStatuses = new Dictionary<Int32, AccessControlItemStatusValue>();
            _indicatorStatuses = new Dictionary<Int32, IndicatorStatus>();
            _event = new AutoResetEvent(false);
            _renderLock = new Object();
            _renderParameters = new RenderParameters();

            // Until the renderer reports its target's transform, the scene is drawn untransformed.
            _renderTransform = SharpDX.Matrix3x2.Identity;

            if (resourceType == ResourceType.GeoMap)
            {
                _factory = new ClientGeoMapDataFactory();
                _renderParameters.OsmData = new OsmData();
                _renderParameters.OsmData.Updated += OsmData_Updated;
            }
            else
            {
                _factory = new ClientImageMapDataFactory();
            }

            _mapClientFactory = new MapClientFactory();
            Controller = _mapClientFactory.CreateController();
            Renderer = _mapClientFactory.CreateRenderer();
            Controller.ItemClicked += _controller_ItemClicked;
            Controller.ItemDoubleClicked += _controller_ItemDoubleClicked;
            Controller.ItemMouseOver += _controller_ItemMouseOver;
            Controller.ItemDragged += _controller_ItemDragged;
            Controller.RelativeViewPortChanged += _controller_RelativeViewPortChanged;
            Controller.Updated += Controller_Updated;
            Controller.ItemGroupSelected += ControllerItemGroupSelected;
        }
    }
}
