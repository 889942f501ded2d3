/*
 * Marker attribute: the stack renderer skips frames from methods that carry it.
 */
using System;

namespace Managed.Common.Logging
{
    public class IgnoreStackFrameAttribute : Attribute
    {
    }
}
