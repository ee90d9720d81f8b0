/*
 * Wraps a native ExportLineweightTableIterator pointer and frees it at most once, whether the
 * proxy is disposed explicitly or finalized. Dispose and the finalizer both reach
 * ReleaseUnmanagedResources, which nulls m_pOwnedObject when done, so repeated calls are harmless.
 * The native object is reached only through getNativeObjectAsExportLineweightTableIterator and
 * getValidObject, which throw after release.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Auto-generated proxy wrapping the native <c>ExportLineweightTableIterator</c> class.
    /// </summary>
    internal class ExportLineweightTableIteratorProxy : IDisposable
    {
        public unsafe ExportLineweightTableIteratorProxy(global::ExportLineweightTableIterator* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            m_pOwnedObject = pNativeObj;
        }

        /// <summary>
        /// Holds the native object while it is live; null marks the proxy as released and is
        /// checked before every use.
        /// </summary>
        protected unsafe global::ExportLineweightTableIterator *m_pOwnedObject;

        private void DisposeOwned()
        {
            ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        private void FinalizeOwned()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// An explicit dispose passes the pointer to Module1.gec and then Module1.delete. A
        /// finalizer call, when Module1.gle() is non-null, hands it to Module1.fhl with
        /// Module1.gci(Module1.gle()). Failing that, it is deleted like the disposing path only
        /// when Module1.gld() returns true; otherwise nothing is freed here.
        /// </summary>
        internal unsafe virtual void ReleaseUnmanagedResources(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::ExportLineweightTableIterator *pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                if (disposing)
                {
                    global::ExportLineweightTableIterator *del = pOwnedObject;
                    Module1.gec(del);
                    Module1.delete(del, 32ul);
                }
                else if (Module1.gle() != null)
                {
                    Module1.fhl(Module1.gci(Module1.gle()), m_pOwnedObject);
                }
                else if (Module1.gld())
                {
                    global::ExportLineweightTableIterator *del2 = m_pOwnedObject;
                    if (del2 != null)
                    {
                        Module1.gec(del2);
                        Module1.delete(del2, 32ul);
                    }
                }
                // Reset in all branches, so a later Dispose or finalizer call sees null and does
                // nothing.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Gives callers the live pointer or throws InvalidObjectExceptionProxy naming this
        /// function, so a released proxy raises a managed exception instead of handing out null.
        /// </summary>
        protected unsafe global::ExportLineweightTableIterator* getValidObject()
        {
            global::ExportLineweightTableIterator *pOwnedObject = m_pOwnedObject;
            if (pOwnedObject == null)
            {
                string exceptionMsg = "Cannot access disposed object of type ExportLineweightTableIterator.";
                FunctionIdProxy funcId = new FunctionIdProxy(
                    "F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLineweightTableProxy.cpp",
                    444,
                    "Autodesk::Revit::Proxy::DB::ExportLineweightTableIteratorProxy::getValidObject");
                throw new InvalidObjectExceptionProxy(funcId, exceptionMsg);
            }
            return pOwnedObject;
        }

        internal unsafe global::ExportLineweightTableIterator *getNativeObjectAsExportLineweightTableIterator()
        {
            return getValidObject();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
                GC.SuppressFinalize(this);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Stops the proxy from being collected, and so finalized, before the release above
            // completes.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reached only when Dispose was skipped, since Dispose suppresses finalization; it
        /// releases through the non-disposing path.
        /// </summary>
        ~ExportLineweightTableIteratorProxy()
        {
            Dispose(false);
        }
    }
}
