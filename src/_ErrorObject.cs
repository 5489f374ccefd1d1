/*
 * Declares a dual COM interface for error details, with a fixed Guid so COM clients always bind to
 * the same interface identity.
 */
using System;
using System.Runtime.InteropServices;

namespace CLApplib
{
    [ComVisible(true)]
    [Guid("9AB3D2E3-67C2-45CC-BD7D-1ADC1A8CAD49")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _ErrorObject
    {
        int ErrorCode { get; set; }
        string Message { get; set;  }
        string Description { get; set; }
        string Source { get; set; }
    }
}
