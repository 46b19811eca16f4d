/*
 * Internal abstraction over Marshal-style operations: reading the last Win32 error, allocating and
 * freeing HGlobal memory, and sizing and copying structures to and from pointers.
 */
using System;
namespace RaldaNia.Helpers.Printing {
    internal interface IMarshalMethods {
        int GetLastWin32Error();
        void FreeHGlobal(IntPtr buffer);
        IntPtr AllocHGlobal(int sizeNeeded);
        object PtrToStructure(IntPtr ptr, Type StructureType);
        int SizeOf(Type typeT);
        void StructureToPtr(object structure, IntPtr ptr, bool deleteOld);
    }
}
