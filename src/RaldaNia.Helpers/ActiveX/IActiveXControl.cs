/*
 * Abstracts an ActiveX control whose members are invoked by name with reflection binding flags,
 * and which is disposable.
 */
using System;
using System.Reflection;

namespace RaldaNia.Helpers.ActiveX
{
    public interface IActiveXControl: IDisposable {

        object InvokeMember(string name, BindingFlags invokeAttributes, Binder binder, object[] args);
    }

}
