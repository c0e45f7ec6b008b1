using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace stdole
{
    //
    // Summary:
    //     Defines a wrapper object for an Automation IPicture object.
    [ComImport]
    [DefaultMember("Handle")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    [TypeIdentifier]
    public interface IPictureDisp
    {
        //
        // Summary:
        //     Gets the handle of the image.
        //
        // Returns:
        //     An integer value that represents the handle of the image.
        [DispId(0)]
        int Handle
        {
            // The getter is bound to the COM IDispatch member with DispId 0, so the runtime
            // supplies its body and no managed implementation exists. TypeIdentifier lets this
            // local copy stand in for the stdole interop type with the same Guid.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
    }
}
