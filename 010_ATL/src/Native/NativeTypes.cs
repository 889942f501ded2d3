// Native structs and types the module reaches through pointers; the decompiler kept only their names.
using System;
using System.Runtime.InteropServices;

namespace ATL
{
    internal unsafe partial struct bz
    {
    }

    internal unsafe partial struct cr
    {
    }

    internal unsafe partial struct ds
    {
    }

    internal unsafe partial struct ee
    {
    }

    internal unsafe partial struct ev
    {
    }

    internal unsafe partial struct ez
    {
    }

    internal unsafe partial struct fc
    {
    }

    internal unsafe partial struct fh
    {
    }

    internal unsafe partial struct fi
    {
    }

    internal unsafe partial struct fm
    {
    }

    internal unsafe partial struct fq
    {
    }

    internal unsafe partial struct fv
    {
    }

    internal unsafe partial struct fy
    {
    }

    internal unsafe partial struct fz
    {
    }

    internal unsafe partial struct gc
    {
    }

    internal unsafe partial struct ge
    {
    }

    internal unsafe partial struct go
    {
    }

    internal unsafe partial struct gq
    {
    }

    internal unsafe partial struct gr
    {
        internal unsafe partial struct ThreadFlags
        {
        }
    }

    internal unsafe partial struct gx
    {
    }

    internal unsafe partial struct gz
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct ha
    {
        internal unsafe partial struct ThreadFlags
        {
        }
    }

    internal unsafe partial struct he
    {
        internal unsafe partial struct ThreadFlags
        {
        }
    }

    internal unsafe partial struct hi
    {
    }

    internal unsafe partial struct hq
    {
    }

    internal unsafe partial struct ii
    {
    }

    internal unsafe partial struct iv
    {
    }

    internal unsafe partial struct iw
    {
    }

    internal unsafe partial struct jd
    {
    }

    internal unsafe partial struct jp
    {
    }

    internal unsafe partial struct jq
    {
    }

    internal unsafe partial struct jr
    {
    }

    internal unsafe partial struct jw
    {
    }

    internal unsafe partial struct kk
    {
    }

    internal unsafe partial struct kn
    {
    }

    internal unsafe partial struct ks
    {
    }

    internal unsafe partial struct ku
    {
    }

    internal unsafe partial struct kv
    {
    }

    internal unsafe partial struct kw
    {
    }

    internal unsafe partial struct kx
    {
    }

    internal unsafe partial struct kz
    {
    }

    internal unsafe partial struct la
    {
        internal unsafe partial struct CNode
        {
        }
        internal unsafe partial struct CPair
        {
        }
    }

    internal unsafe partial struct lb
    {
    }

    internal unsafe partial struct ld
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct le
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct lf
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct lg
    {
    }

    internal unsafe partial struct lh
    {
    }

    internal unsafe partial struct li
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct lj
    {
        internal unsafe partial struct CNode
        {
        }
        internal unsafe partial struct CPair
        {
        }
    }

    internal unsafe partial struct lk
    {
        internal unsafe partial struct CNode
        {
        }
    }

    internal unsafe partial struct ll
    {
    }

    internal unsafe partial struct lm
    {
    }

    internal unsafe partial struct ln
    {
    }

    internal unsafe partial struct lo
    {
    }

    internal unsafe partial struct lq
    {
    }

    internal unsafe partial struct lr
    {
    }

    internal unsafe partial struct ls
    {
    }

    internal unsafe partial struct lt
    {
    }

    internal unsafe partial struct lu
    {
    }
}

namespace CProblemReport
{
    internal unsafe partial struct CArchiveData
    {
        internal unsafe partial struct CArchiveDirectory
        {
        }
        internal unsafe partial struct CDirectoryData
        {
        }
    }

    internal unsafe partial struct CAttachmentFile
    {
        /// <summary>
        /// No members are declared, so every value of this enum reaches it by a cast from an
        /// integer. The underlying type is int by default, so default(_TYPE) is zero, and any int
        /// casts in without a range check.
        /// </summary>
        internal enum _TYPE
        {
        }
    }

    internal unsafe partial struct CAttachmentFiles
    {
    }

    internal unsafe partial struct CDescriptionField
    {
    }

    internal unsafe partial struct CFileStream
    {
    }

    internal unsafe partial struct CInstalledFilesData
    {
        internal unsafe partial struct CFileData
        {
        }
        internal unsafe partial struct CFileDatas
        {
        }
    }

    internal unsafe partial struct CPerformanceStatusData
    {
        internal unsafe partial struct CEventTrace
        {
        }
        internal unsafe partial struct CPerformanceCounters
        {
            internal unsafe partial struct CProcessStatData
            {
            }
        }
        internal unsafe partial struct CProcessTcpIpData
        {
        }
    }

    internal unsafe partial struct CStageInfo
    {
    }

    internal unsafe partial struct CSystemData
    {
        internal unsafe partial struct CDriveData
        {
        }
    }

    internal unsafe partial struct CWaitObjects
    {
    }

    internal unsafe partial struct ei
    {
    }

    internal unsafe partial struct ej
    {
    }
}

namespace CRunningProcesses
{
    internal unsafe partial struct CModuleInfo
    {
    }

    internal unsafe partial struct CProcessDatas
    {
    }

    internal unsafe partial struct CStackEntry
    {
    }

    internal unsafe partial struct CThreadData
    {
    }
}

namespace CentralServer
{
    internal unsafe partial struct CServerConfigurationData
    {
    }
}

namespace DataHelpers
{
    internal unsafe partial struct CDataBuffer
    {
    }
}

namespace DataStorage
{
    internal unsafe partial struct h
    {
        internal unsafe partial struct __l9
        {
            internal unsafe partial struct jc
            {
            }
        }
    }
}

namespace EventTrace
{
    internal unsafe partial struct iz
    {
    }
}

namespace HardwareInventory
{
    internal unsafe partial struct CInfoItem
    {
    }

    internal unsafe partial struct CInfoItemList
    {
    }

    internal unsafe partial struct FieldType
    {
        /// <summary>
        /// No members are declared, so its values come only from integer casts into the default int
        /// underlying type. It is nested in FieldType, so it is written FieldType.Enum, apart from
        /// the TableType.Enum below.
        /// </summary>
        internal enum Enum
        {
        }
    }

    internal unsafe partial struct TableType
    {
        /// <summary>
        /// This empty enum is distinct from FieldType.Enum even though the inner name is the same,
        /// so a value of one type does not convert to the other without an explicit cast through
        /// int.
        /// </summary>
        internal enum Enum
        {
        }
    }
}

namespace LicenseHelpers
{
    internal unsafe partial struct CSimpleLicenseData
    {
        internal unsafe partial struct CExtensionV2
        {
        }
        internal unsafe partial struct CExtensionV3
        {
        }
    }
}

namespace LicenseSerializationHelpers
{
    internal unsafe partial struct CBinaryDeserilizationArchive
    {
    }
}

namespace Storage
{
    internal unsafe partial struct CFile
    {
        internal unsafe partial struct CBlock
        {
        }
    }

    internal unsafe partial struct _BlockReaderHelper
    {
        internal unsafe partial struct CMultiBlockReader
        {
        }
    }
}

namespace Support
{
    internal partial interface IProblemReportHandler
    {
    }
}

namespace _PersistentIdentifierHelper
{
    internal unsafe partial struct CSmbiosStrings
    {
    }
}

namespace _Rc4Helper
{
    internal unsafe partial struct CKey
    {
    }
}

namespace _SystemHelper
{
    internal unsafe partial struct CDevice
    {
    }

    internal unsafe partial struct CDeviceClass
    {
    }

    internal unsafe partial struct CDevices
    {
    }
}

namespace cppdb
{
    internal unsafe partial struct atomic_counter
    {
    }

    internal unsafe partial struct backend
    {
        internal unsafe partial struct connection
        {
        }
    }

    internal unsafe partial struct jm
    {
    }

    internal unsafe partial struct jn
    {
    }

    internal unsafe partial struct session
    {
    }
}

namespace std
{
    internal unsafe partial struct gd
    {
    }

    internal unsafe partial struct gy
    {
    }

    internal unsafe partial struct hn
    {
    }

    internal unsafe partial struct jx
    {
    }

    internal unsafe partial struct jy
    {
        internal unsafe partial struct _Bxty
        {
        }
    }
}

internal unsafe partial struct CByteStream
{
}

internal unsafe partial struct CFindFiles
{
}

internal unsafe partial struct CLocalErrorMode
{
}

internal unsafe partial struct CPerformanceIndex
{
}

internal unsafe partial struct CPerformanceIndexList
{
}

internal unsafe partial struct CTimeAccumulator
{
}

internal unsafe partial struct _EVENT_RECORD
{
}

internal unsafe partial struct _EVENT_TRACE_PROPERTIES
{
}

internal unsafe partial struct _SECURITY_ATTRIBUTES
{
}

internal unsafe partial struct _ULARGE_INTEGER
{
}

internal unsafe partial struct eh
{
}

internal unsafe partial struct gj
{
}

internal unsafe partial struct gl
{
}

internal unsafe partial struct gm
{
}

internal unsafe partial struct gn
{
}

internal unsafe partial struct gt
{
}

internal unsafe partial struct gu
{
}

internal unsafe partial struct ho
{
}

internal unsafe partial struct hx
{
}

internal unsafe partial struct ia
{
}

internal unsafe partial struct ig
{
}

internal unsafe partial struct il
{
}

internal unsafe partial struct ja
{
}

internal unsafe partial struct jh
{
}

internal unsafe partial struct jl
{
}

internal unsafe partial struct ju
{
}
