// Native structs and types the module reaches through pointers; the decompiler kept only their names.
using System;
using System.Runtime.InteropServices;

namespace ATL
{
    internal unsafe partial struct CAtlBaseModule
    {
    }

    internal unsafe partial struct CAtlComModule
    {
    }

    public unsafe partial struct CComVariantArray
    {
        internal unsafe partial struct au
        {
        }
        internal unsafe partial struct av
        {
        }
    }

    internal unsafe partial struct ak
    {
    }

    internal unsafe partial struct az
    {
    }

    internal unsafe partial struct ba
    {
    }

    internal unsafe partial struct bb
    {
    }

    internal unsafe partial struct bd
    {
    }

    internal unsafe partial struct be
    {
    }

    internal unsafe partial struct cm
    {
        internal unsafe partial struct cn
        {
        }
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

    internal unsafe partial struct cw
    {
    }

    internal unsafe partial struct cx
    {
    }

    internal unsafe partial struct cz
    {
    }

    internal unsafe partial struct db
    {
    }

    internal unsafe partial struct dc
    {
    }

    internal unsafe partial struct de
    {
    }

    internal unsafe partial struct dg
    {
    }

    internal unsafe partial struct dh
    {
        internal unsafe partial struct CNode
        {
        }
        internal unsafe partial struct CPair
        {
        }
    }
}

namespace CentralServer
{
    internal unsafe partial struct CAuditLogData
    {
    }

    internal unsafe partial struct CAuditLogDatas
    {
    }
}

namespace ExternalDatabases
{
    internal unsafe partial struct CConfigurationTestRequest
    {
    }

    internal unsafe partial struct CConfigurationTestResponse
    {
    }
}

namespace VAHistory
{
    internal unsafe partial struct CDBRecord
    {
    }

    internal unsafe partial struct CDBSearchResult
    {
    }

    internal unsafe partial struct CDBTag
    {
    }

    internal unsafe partial struct CVAObject
    {
    }

    internal unsafe partial struct CVAObjects
    {
    }

    internal unsafe partial struct CVATag
    {
    }

    /// <summary>
    /// Declares no members, so its underlying type is int and every value has to come from a cast
    /// such as (VAHistory.VAObjectType)n, which accepts any int including negative ones.
    /// Enum.IsDefined returns false for every value, and ToString prints the bare number. afc takes
    /// it through a pointer, so the value it points at is four bytes laid out like an int.
    /// </summary>
    internal enum VAObjectType
    {
    }
}

namespace VMSManagedDatabases
{
}

namespace _InstanceHelper
{
    internal unsafe partial struct CData
    {
    }
}

namespace std
{
    internal unsafe partial struct nothrow_t
    {
    }
}

internal unsafe partial struct HKEY__
{
}

internal unsafe partial struct ITypeLib
{
}

internal unsafe partial struct _EXCEPTION_POINTERS
{
}

internal unsafe partial struct _FILETIME
{
}

internal unsafe partial struct __std_exception_data
{
}

internal unsafe partial struct _s__ThrowInfo
{
}

internal unsafe partial struct bc
{
}

internal unsafe partial struct bf
{
}

internal unsafe partial struct bh
{
}

internal unsafe partial struct bl
{
}

internal unsafe partial struct bt
{
}

internal unsafe partial struct cj
{
}

internal unsafe partial struct ck
{
}

internal unsafe partial struct cl
{
}

internal unsafe partial struct fz
{
}

internal unsafe partial struct tagSAFEARRAY
{
}

internal unsafe partial struct tagSAFEARRAYBOUND
{
}
