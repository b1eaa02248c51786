/*
 * Wraps a native MESIF library in a managed class whose methods take IntPtr arguments, cast them
 * to the matching native argument structs and return the library's uint status codes. The caller
 * passes a pointer to handle storage when constructing the object. ConnectServer hands that
 * storage to the native connect call, and later request methods read the handle from it as an int.
 * Library initialization is guarded by one static flag shared by every instance, so the native
 * init call runs at most once per process through these paths.
 */
namespace CLRWrapperMESIFLIB
{
    using CLRWrapperMESIFLIB;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;

    public class MESIFLib : IDisposable
    {
        /// <summary>
        /// Static, so once any instance or Initializer sets it, no later instance calls
        /// ulMESIF_Init again; Finalizer does not reset it.
        /// </summary>
        private static bool m_isInitialized = false;
        /// <summary>
        /// Caller-owned storage for the native connection handle; this class never frees it and
        /// only clears its own reference.
        /// </summary>
        private unsafe void** m_mesHandlePtr;
        private void Initialize()
        {
            if (!m_isInitialized)
            {
                m_isInitialized = true;
                Module1.ulMESIF_Init();
            }
        }

        public unsafe MESIFLib(IntPtr ptr)
        {
            if (!m_isInitialized)
            {
                m_isInitialized = true;
                Module1.ulMESIF_Init();
            }
            // The pointer is stored as given, so the memory it points to must outlive this object.
            this.m_mesHandlePtr = (void**) ptr.ToPointer();
        }

        private unsafe void dr()
        {
            if (this.m_mesHandlePtr != null)
            {
                this.m_mesHandlePtr = null;
            }
        }

        public uint Initializer()
        {
            uint num = 0;
            if (!m_isInitialized)
            {
                m_isInitialized = true;
                num = Module1.ulMESIF_Init();
            }
            // Returns 0 without calling the library when initialization has already happened.
            return num;
        }

        public uint Finalizer()
        {
            return Module1.ulMESIF_Finalize();
        }

        public unsafe uint ConnectServer(IntPtr ptr)
        {
            tagMES_CONNECT_SERVER_W_ARG* arg = (tagMES_CONNECT_SERVER_W_ARG*) ptr.ToPointer();
            // Passes the storage itself rather than its contents, so the native call can write the
            // handle there.
            return Module1.ulMESIF_ConnectServerW(this.m_mesHandlePtr, arg);
        }

        public unsafe uint DisconnectServer()
        {
            uint num = 0;
            void** pointer = this.m_mesHandlePtr;
            if (pointer != null)
            {
                // Reads the start of the storage as the int handle, then drops the pointer so a
                // second call skips the native disconnect and returns 0.
                num = (uint) Module1.ulMESIF_DisconnectServer(*((int*) pointer));
                this.m_mesHandlePtr = null;
            }
            return num;
        }

        public unsafe uint SendGetTableListRequest(IntPtr ptr)
        {
            tagMES_GET_TABLE_LIST_ARG* arg = (tagMES_GET_TABLE_LIST_ARG*) ptr.ToPointer();
            // Reads the storage as an int handle, so it relies on ConnectServer having filled it
            // and on DisconnectServer or Dispose not having cleared it.
            return Module1.ulMESIF_SendTableListRequest(*((int*) this.m_mesHandlePtr), arg);
        }

        public unsafe uint SendGetFieldListRequest(IntPtr ptr)
        {
            tagMES_GET_FIELD_LIST_W_ARG* arg = (tagMES_GET_FIELD_LIST_W_ARG*) ptr.ToPointer();
            return Module1.ulMESIF_SendFieldListRequestW(*((int*) this.m_mesHandlePtr), arg);
        }

        public unsafe uint SendGetProcListRequest(IntPtr ptr)
        {
            tagMES_GET_PROC_LIST_ARG* arg = (tagMES_GET_PROC_LIST_ARG*) ptr.ToPointer();
            return Module1.ulMESIF_SendProcListRequest(*((int*) this.m_mesHandlePtr), arg);
        }

        public unsafe uint SendGetParamListRequest(IntPtr ptr)
        {
            tagMES_GET_PROCPARAM_LIST_W_ARG* arg = (tagMES_GET_PROCPARAM_LIST_W_ARG*) ptr.ToPointer();
            return Module1.ulMESIF_SendProcParamListRequestW(*((int*) this.m_mesHandlePtr), arg);
        }

        public unsafe uint GetRecords(IntPtr ptr)
        {
            tagMES_GET_RECORDS_W_ARG* arg = (tagMES_GET_RECORDS_W_ARG*) ptr.ToPointer();
            return Module1.ulMESIF_GetRecordsW(*((int*) this.m_mesHandlePtr), arg);
        }

        /// <summary>
        /// Only drops the reference and never calls the native disconnect or finalize, so a
        /// connection stays open unless DisconnectServer is called.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (this.m_mesHandlePtr != null)
                {
                    this.m_mesHandlePtr = null;
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
