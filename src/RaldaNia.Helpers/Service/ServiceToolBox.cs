/*
 * Manages one Windows service, named at construction, through ServiceController for starting,
 * stopping and status, and through native calls for its configuration. Each member opens its own
 * ServiceController and disposes it before returning, so no handle is kept between calls. The
 * StartUpType getter and Location each query the service configuration in two steps. The first
 * call learns the buffer size, and the second fills an unmanaged buffer that is read into a
 * QUERY_SERVICE_CONFIGW structure. The StartUpType setter writes only the start type. Native
 * failures surface as Win32Exception carrying the Windows error code.
 */
using System;
using System.ServiceProcess;
using System.ComponentModel;

namespace RaldaNia.Helpers.Service
{
    using IMarshalMethods = RaldaNia.Helpers.Printing.IMarshalMethods;

    /// <summary>
    /// Manage a service on this system.
    /// </summary>
    class ServiceToolBox : IServiceToolBox
    {
        /// <summary>
        /// The only state of the object; every member builds a fresh ServiceController from this
        /// name.
        /// </summary>
        String serviceName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceName"></param>
        public ServiceToolBox(String serviceName)
        {
            this.serviceName = serviceName;
            ServiceController serviceController = new ServiceController(serviceName);
        }

        /// <summary>
        /// Start the service.
        /// </summary>
        void IServiceToolBox.StartService()
        {
            // ServiceController.Start sends the start request and returns without waiting for the
            // Running state, so callers that need it poll Status.
            using (ServiceController serviceController = new ServiceController(serviceName))
            {
                serviceController.Start();
            }
        }

        /// <summary>
        /// Stop the service.
        /// </summary>
        void IServiceToolBox.StopService()
        {
            // Like Start, this returns once the stop request is sent, not when the service has
            // stopped.
            using (ServiceController serviceController = new ServiceController(serviceName))
            {
                serviceController.Stop();
            }
        }

        /// <summary>
        /// Access the startup type of the service.
        /// </summary>
        StartupType IServiceToolBox.StartUpType
        {
            set
            {
                INativeMethods nmi = new NativeMethodInterpreter();
                IMarshalMethods mmi = new MarshalMethods();
                // Only the start type changes: service type and error control are passed as
                // SERVICE_NO_CHANGE, and all strings and the tag pointer as null, which
                // ChangeServiceConfigW treats as leave unchanged.
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    // The raw handle belongs to serviceController and is only used inside this
                    // using block.
                    IntPtr serviceHandle = serviceController.ServiceHandle.DangerousGetHandle();
                    // Starting at 2 means any StartupType value outside the three cases below is
                    // written as 2, the same as AUTOMATIC.
                    uint dwStartType = 2;
                    switch (value)
                    {
                        case StartupType.AUTOMATIC:
                            dwStartType = 2;
                            break;
                        case StartupType.DISABLED:
                            dwStartType = 4;
                            break;
                        case StartupType.MANUAL:
                            dwStartType = 3;
                            break;
                    }
                    //  ChangeServiceConfig is very particular about NULL string types
                    if (!nmi.ChangeServiceConfigW(serviceHandle, NativeMethods.SERVICE_NO_CHANGE, dwStartType, NativeMethods.SERVICE_NO_CHANGE, null, null, IntPtr.Zero, null, null, null, null))
                    {
                        throw new Win32Exception(mmi.GetLastWin32Error());
                    }
                }
            }
            get
            {
                INativeMethods nmi = new NativeMethodInterpreter();
                IMarshalMethods mmi = new MarshalMethods();
                uint needed = 0;
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    IntPtr serviceHandle = serviceController.ServiceHandle.DangerousGetHandle();
                    // A sizing call: with no buffer and size 0 its result is ignored and it only
                    // sets needed, e.g. 300, which is then allocated and passed to the second
                    // call.
                    nmi.QueryServiceConfigW(serviceHandle, IntPtr.Zero, 0, out needed);
                    IntPtr buffer = mmi.AllocHGlobal((int)needed);
                    if (!nmi.QueryServiceConfigW(serviceHandle, buffer, needed, out needed))
                    {
                        // The error is read before the buffer is freed, so that the free can't
                        // overwrite it, and the buffer is freed before throwing so that a failed
                        // query does not leak it.
                        int error = mmi.GetLastWin32Error();
                        mmi.FreeHGlobal(buffer);
                        throw new Win32Exception(error);
                    }
                    // The structure is read out of the buffer before the buffer is freed on the
                    // next line.
                    QUERY_SERVICE_CONFIGW result = (QUERY_SERVICE_CONFIGW)mmi.PtrToStructure(buffer, typeof(QUERY_SERVICE_CONFIGW));
                    mmi.FreeHGlobal(buffer);
                    // Reverses the setter's mapping: 2, 3 and 4 become AUTOMATIC, MANUAL and
                    // DISABLED.
                    if (result.dwStartType == 2)
                    {
                        return StartupType.AUTOMATIC;
                    }
                    else if (result.dwStartType == 3)
                    {
                        return StartupType.MANUAL;
                    }
                    else if (result.dwStartType == 4)
                    {
                        return StartupType.DISABLED;
                    }
                    // Any other stored start type, such as 0 or 1, is reported as AUTOMATIC.
                    return StartupType.AUTOMATIC;
                }
            }
        }

        /// <summary>
        /// Access the current status of the service.
        /// </summary>
        ServiceStatus IServiceToolBox.Status
        {
            get
            {
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    // Copies the controller status onto the library's own ServiceStatus enum; a
                    // value outside the seven listed cases is reported as Stopped.
                    switch (serviceController.Status)
                    {
                        case ServiceControllerStatus.ContinuePending:
                            return ServiceStatus.ContinuePending;
                        case ServiceControllerStatus.Paused:
                            return ServiceStatus.Paused;
                        case ServiceControllerStatus.PausePending:
                            return ServiceStatus.PausePending;
                        case ServiceControllerStatus.Running:
                            return ServiceStatus.Running;
                        case ServiceControllerStatus.StartPending:
                            return ServiceStatus.StartPending;
                        case ServiceControllerStatus.Stopped:
                            return ServiceStatus.Stopped;
                        case ServiceControllerStatus.StopPending:
                            return ServiceStatus.StopPending;
                        default:
                            return ServiceStatus.Stopped;
                    }
                }
            }
        }

        /// <summary>
        /// Access the on disk location of the service.
        /// </summary>
        string IServiceToolBox.Location
        {
            get
            {
                INativeMethods nmi = new NativeMethodInterpreter();
                IMarshalMethods mmi = new MarshalMethods();
                uint needed = 0;
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    IntPtr serviceHandle = serviceController.ServiceHandle.DangerousGetHandle();
                    // Same two-step sizing as the StartUpType getter: first learn the byte count,
                    // then allocate it and query again.
                    nmi.QueryServiceConfigW(serviceHandle, IntPtr.Zero, 0, out needed);
                    IntPtr buffer = mmi.AllocHGlobal((int)needed);
                    if (!nmi.QueryServiceConfigW(serviceHandle, buffer, needed, out needed))
                    {
                        // The error is taken before FreeHGlobal, and the buffer is released before
                        // throwing.
                        int error = mmi.GetLastWin32Error();
                        mmi.FreeHGlobal(buffer);
                        throw new Win32Exception(error);
                    }
                    QUERY_SERVICE_CONFIGW result = (QUERY_SERVICE_CONFIGW)mmi.PtrToStructure(buffer, typeof(QUERY_SERVICE_CONFIGW));
                    mmi.FreeHGlobal(buffer);
                    // Returns the binary path field of the configuration as read, with no parsing
                    // or unquoting here.
                    return result.lpBinaryPathName;
                }
            }
        }
    }
}
