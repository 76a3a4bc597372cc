/*
 * Loads a system description through Engine and keeps the unmanaged system pointer it returns,
 * plus the hardware links it reports. The start, stop, status and version-table methods pass that
 * pointer to Module1 native functions. LoadSystem must succeed first: until then the pointer is
 * null, so those methods return false without calling native code. GetHardwareLink returns null in
 * that state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interpreter
{
    public class VALBEZASystemLink : IDisposable
    {
        /// <summary>
        /// Null from the constructor until a successful LoadSystem; every native-call method checks
        /// it before passing it on.
        /// </summary>
        unsafe PrivoVan32.VALBEZASystem* system;
        /// <summary>
        /// Filled only by a successful LoadSystem; while null, GetHardwareLink returns null for any
        /// name.
        /// </summary>
        List<VALBEZAHardwareLink> VALBEZAHardwareLinkCollection;

        public unsafe VALBEZASystemLink()
        {
            system = null;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadSystem(String xmlFile)
        {
            bool returnvalue;
            // The pointer and link list are read from Engine only when initialization reports
            // true. On false, any values from an earlier successful load are kept.
            returnvalue = Engine.Initialize(xmlFile);
            if (returnvalue == true)
            {
                system = Engine.GetSystem();
                VALBEZAHardwareLinkCollection = Engine.GetHardwareLinks();
            }

            return returnvalue;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadVersionTable(String xmlFile)
        {
            bool returnvalue;
            if (system != null)
            {
                unsafe
                {
                    // The native call takes an ANSI character pointer, so the managed string is
                    // copied into unmanaged memory and reinterpreted as sbyte*.
                    IntPtr unmanagedPointer = Marshal.StringToHGlobalAnsi(xmlFile);
                    sbyte* ss = (sbyte *)unmanagedPointer.ToPointer();

                    returnvalue = Module1.VALBEZALoadXMLVersionTable(system, ss);
                }
            }
            else
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool StartSystem()
        {
            bool returnvalue;
            if (system != null)
            {
                returnvalue = Module1.VALBEZAExecuteRequest(system);
            }
            else
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool StopSystem()
        {
            bool returnvalue;
            if (system != null)
            {
                returnvalue = Module1.VALBEZAReleaseRequest(system);
            }
            else
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetStarted()
        {
            bool returnvalue;
            if (system != null)
            {
                returnvalue = Module1.VALBEZAIsLogicalControlStarted(system);
            }
            else
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        public VALBEZAHardwareLink GetHardwareLink(String name)
        {
            if (VALBEZAHardwareLinkCollection != null)
            {
                int i;
                // Linear scan using ordinal string equality; if two links share a name, the first
                // one in list order is returned.
                for (i = 0; i < VALBEZAHardwareLinkCollection.Count; i++)
                {
                    if (VALBEZAHardwareLinkCollection[i].name == name)
                    {
                        return VALBEZAHardwareLinkCollection[i];
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        private void __dtor()
        {
        }

        private void __finalize()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            // Dispose() passes true, which reaches __dtor; false reaches __finalize. Both bodies
            // are empty, so neither the native pointer nor the link list is touched here.
            if (t)
            {
                __dtor();
            }
            else
            {
                __finalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
