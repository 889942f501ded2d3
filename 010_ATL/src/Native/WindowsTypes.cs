// Native structs and types the module reaches through pointers; the decompiler kept only their names.
using System;
using System.Runtime.InteropServices;

internal unsafe partial struct HINSTANCE__
{
}

internal unsafe partial struct HRSRC__
{
}

internal unsafe partial struct _GUID
{
}

internal unsafe partial struct _RTL_CRITICAL_SECTION
{
}

internal unsafe partial struct __POSITION
{
}

internal unsafe partial struct tagVARIANT
{
}
