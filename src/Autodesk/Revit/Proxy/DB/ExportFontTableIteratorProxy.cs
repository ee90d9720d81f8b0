/*
 * Wraps a native ExportFontTableIterator pointer so managed code can hold it, pass it back to
 * native calls, and release it either explicitly or from the finalizer. The constructor stores the
 * pointer, getValidObject reads it and throws once it is null, and ReleaseUnmanagedResources frees
 * it and clears it. Dispose() and the finalizer both go through Dispose(bool), which picks the
 * release path. After any release the field is null, so a repeated Dispose does nothing and later
 * access throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    internal class ExportFontTableIteratorProxy : IDisposable
    {
        /// <summary>
        /// The pointer is kept as given; from here on this proxy releases it when disposed or
        /// finalized.
        /// </summary>
        public unsafe ExportFontTableIteratorProxy(global::ExportFontTableIterator* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            m_pOwnedObject = pNativeObj;
        }

        /// <summary>
        /// Null means already released; every accessor checks it through getValidObject.
        /// </summary>
        protected unsafe global::ExportFontTableIterator* m_pOwnedObject;

        /// <summary>
        /// Same effect as Dispose(true): releases the native object now and stops the finalizer
        /// from running later.
        /// </summary>
        private void DestroyProxy()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize((object)this);
        }

        /// <summary>
        /// Same effect as the finalizer path of Dispose(false).
        /// </summary>
        private void FinalizeProxy()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// disposing is true on explicit disposal and false from the finalizer; the three branches
        /// differ only in who frees the native object.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::ExportFontTableIterator* pOwnedObject_;
            global::ExportFontTableIterator* pTemp;
            pOwnedObject_ = this.m_pOwnedObject;
            if (pOwnedObject_ != (global::ExportFontTableIterator*)null)
            {
                if (disposing)
                {
                    // Explicit disposal calls Module1.gcj on the object, then frees its 32-byte
                    // block.
                    pTemp = pOwnedObject_;
                    global::Module1.gcj(pTemp);
                    global::Module1.delete((void*)pTemp, 32ul);
                }
                else if (global::Module1.gle() != null)
                {
                    // On the finalizer thread, when Module1.gle returns non-null, the pointer is
                    // passed to the DiscardedObjectsHospice from Module1.gci instead of being
                    // deleted here.
                    global::DiscardedObjectsHospice* hospice = global::Module1.gci(global::Module1.gle());
                    global::ExportFontTableIterator* pOwned = this.m_pOwnedObject;
                    global::Module1.ffd(hospice, pOwned);
                }
                else if (global::Module1.gld())
                {
                    global::ExportFontTableIterator* pTemp_;
                    pTemp_ = this.m_pOwnedObject;
                    // Without a hospice, the object is deleted inline only when Module1.gld
                    // returns true.
                    if (pTemp_ != (global::ExportFontTableIterator*)null)
                    {
                        global::Module1.gcj(pTemp_);
                        global::Module1.delete((void*)pTemp_, 32ul);
                    }
                }
                // Cleared even when neither finalizer branch freed anything, so release happens at
                // most once.
                this.m_pOwnedObject = null;
            }
        }

        protected unsafe global::ExportFontTableIterator* getValidObject()
        {
            global::ExportFontTableIterator* result;
            result = this.m_pOwnedObject;
            // A null pointer means the proxy was disposed or finalized, so callers get an
            // exception and no native pointer.
            if (result == (global::ExportFontTableIterator*)null)
            {
                string errString = "Cannot access disposed object of type ExportFontTableIterator.";
                throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportFontTableProxy.cpp", 444, "Autodesk::Revit::Proxy::DB::ExportFontTableIteratorProxy::getValidObject"), errString);
            }
            return result;
        }

        internal unsafe global::ExportFontTableIterator* getNativeObjectAsExportFontTableIterator()
        {
            return this.getValidObject();
        }

        /// <summary>
        /// Dispose(true) also suppresses finalization so the native object is not released twice.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
                GC.SuppressFinalize((object)this);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            // Keeps the proxy reachable until disposal ends, so its finalizer cannot run partway
            // through.
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// The finalizer only reaches the false path, which never calls Module1.gcj directly.
        /// </summary>
        ~ExportFontTableIteratorProxy()
        {
            this.Dispose(false);
        }
    }
}
