// Native structs and types the module reaches through pointers; the decompiler kept only their names.
using System;
using System.Runtime.InteropServices;

namespace ATL
{
    internal unsafe partial struct ap
    {
    }

    internal unsafe partial struct bl
    {
    }

    internal unsafe partial struct bq
    {
    }

    internal unsafe partial struct ds
    {
    }

    internal unsafe partial struct eh
    {
    }

    internal unsafe partial struct ep
    {
    }

    internal unsafe partial struct ev
    {
    }

    internal unsafe partial struct fd
    {
    }

    internal unsafe partial struct fj
    {
    }

    internal unsafe partial struct fn
    {
    }

    internal unsafe partial struct fp
    {
    }

    internal unsafe partial struct fr
    {
    }

    internal unsafe partial struct fs
    {
    }

    internal unsafe partial struct ft
    {
    }

    internal unsafe partial struct fy
    {
    }

    internal unsafe partial struct ga
    {
    }

    internal unsafe partial struct gf
    {
    }
}

namespace CManagedDevice
{
    internal unsafe partial struct CChannelConfig
    {
    }
}

namespace CentralServer
{
    internal unsafe partial struct CChannelDigitalInputsData
    {
    }

    internal unsafe partial struct CDeviceConfigData
    {
    }

    internal unsafe partial struct CDeviceConfigurationParametersData
    {
    }

    internal unsafe partial struct CDeviceConfigurationParametersRequestData
    {
    }

    internal unsafe partial struct CDeviceDigitalOutputsData
    {
    }

    internal unsafe partial struct CDeviceModelData
    {
    }

    internal unsafe partial struct CDewarpConfigData
    {
    }

    internal unsafe partial struct CPosOverlayConfigData
    {
    }

    internal unsafe partial struct CResourceData
    {
    }

    internal unsafe partial struct CSourceData
    {
    }

    internal unsafe partial struct CVideoFileTransportConfig
    {
    }

    /// <summary>
    /// No members are declared, so values of OBJECT_TYPE exist only as integers cast to the default
    /// int underlying type, with default(OBJECT_TYPE) being zero.
    /// </summary>
    internal enum OBJECT_TYPE
    {
    }

    /// <summary>
    /// This enum is empty in the same way, and it is a separate type from OBJECT_TYPE, so a value
    /// of one needs an explicit cast through int to become the other.
    /// </summary>
    internal enum RESOURCE_TYPE
    {
    }
}

namespace DataHelpers
{
    internal unsafe partial struct CDataBuffer
    {
    }
}

namespace ManagedDevice
{
    internal unsafe partial struct CChannelState
    {
    }

    internal unsafe partial struct CErrorData
    {
    }

    internal unsafe partial struct CNetworkDeviceRecognitionResponse
    {
    }

    internal unsafe partial struct CPtzControlPropertyInformation
    {
    }

    internal unsafe partial struct CTransportConfiguration
    {
    }
}

namespace VMSManagedDevices
{
    internal partial interface IDeviceRecognition
    {
    }
}

namespace f
{
    internal unsafe partial struct __l3
    {
        internal unsafe partial struct ck
        {
        }
    }
}

namespace g
{
    internal unsafe partial struct __l3
    {
        internal unsafe partial struct cl
        {
        }
    }
}

namespace std
{
    internal unsafe partial struct cf
    {
    }

    internal unsafe partial struct cg
    {
    }
}

internal unsafe partial struct CEdgeRecordingDataONVIF
{
}

internal unsafe partial struct CEdgeRecordingEventDataONVIF
{
}

internal unsafe partial struct bt
{
}

internal unsafe partial struct bu
{
}

internal unsafe partial struct bv
{
}

internal unsafe partial struct bw
{
}

internal unsafe partial struct bx
{
}

internal unsafe partial struct bz
{
}

internal unsafe partial struct ca
{
}

internal unsafe partial struct cb
{
}

internal unsafe partial struct cc
{
}

internal unsafe partial struct ce
{
}

internal unsafe partial struct cm
{
}

internal unsafe partial struct cn
{
}

internal unsafe partial struct co
{
}

internal unsafe partial struct cp
{
}

internal unsafe partial struct cq
{
}

internal unsafe partial struct cr
{
}

internal unsafe partial struct dc
{
}

internal unsafe partial struct ed
{
}

internal unsafe partial struct el
{
}
