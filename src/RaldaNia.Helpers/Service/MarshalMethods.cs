/*
 * Forwards each call unchanged to the matching System.Runtime.InteropServices.Marshal method
 * behind the IMarshalMethods interface from the Printing namespace. ServiceToolBox uses it for
 * allocation, structure reads and the last Win32 error, so these steps go through an interface
 * rather than static calls.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.Service
{
    using IMarshalMethods = RaldaNia.Helpers.Printing.IMarshalMethods;

    class MarshalMethods : IMarshalMethods
    {
        /// <summary>
        /// Returns the error code left by the most recent platform call, so callers read it
        /// straight after the failed native call.
        /// </summary>
        int IMarshalMethods.GetLastWin32Error()
        {
            return Marshal.GetLastWin32Error();
        }

        void IMarshalMethods.FreeHGlobal(IntPtr buffer)
        {
            Marshal.FreeHGlobal(buffer);
        }

        IntPtr IMarshalMethods.AllocHGlobal(int sizeNeeded)
        {
            return Marshal.AllocHGlobal(sizeNeeded);
        }

        object IMarshalMethods.PtrToStructure(IntPtr ptr, Type structureType)
        {
            return Marshal.PtrToStructure(ptr, structureType);
        }

        int IMarshalMethods.SizeOf(Type typeT)
        {
            return Marshal.SizeOf(typeT);
        }

        void IMarshalMethods.StructureToPtr(object structure, IntPtr ptr, bool deleteOld)
        {
            Marshal.StructureToPtr(structure, ptr, deleteOld);
        }
    }
}
