using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.ActiveX
{
    /// <summary>
    /// A COM object created from its ProgID and called late-bound; Dispose releases it.
    /// </summary>
    internal class ActiveXControl : IActiveXControl
    {
        Type type;
        object control;

        public ActiveXControl(string progId)
        {
            // Throws when the ProgID is not registered on this machine.
            type = Type.GetTypeFromProgID(progId, true);
            control = Activator.CreateInstance(type);
        }

        object IActiveXControl.InvokeMember(string name, BindingFlags invokeAttributes, Binder binder, object[] args)
        {
            return type.InvokeMember(name, invokeAttributes, binder, control, args);
        }

        void IDisposable.Dispose()
        {
            if (control != null)
            {
                Marshal.FinalReleaseComObject(control);
                control = null;
            }
        }
    }
}
