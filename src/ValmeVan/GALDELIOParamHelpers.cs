/*
 * Copies a managed value-type struct into a native BACalibInputData. It marshals the struct into
 * temporary unmanaged memory, copies those bytes across, then frees the memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ValmeVan
{
    internal class GALDELIOParamHelpers
    {
        public static unsafe void CopyToNative(ValueType pStruct, BACalibInputData * pNative, Int32 nSizeOfNative)
        {
            Int32 nSize = Marshal.SizeOf(pStruct.GetType());
            // This size check runs only in debug builds.
            Debug.Assert(nSize == nSizeOfNative);
            IntPtr ptr = Marshal.AllocHGlobal(nSize);
            Marshal.StructureToPtr(pStruct, ptr, false);

            Module1.memcpy(pNative, ptr.ToPointer(), (UInt32)nSize);

            Marshal.FreeHGlobal(ptr);
        }
    }
}
