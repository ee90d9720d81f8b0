/*
 * Holds a pointer to a native ExportLinetypeTableIterator and releases it at most once through the
 * dispose pattern. Both the public Dispose and the finalizer lead into ReleaseUnmanagedResources,
 * which clears m_pOwnedObject after it runs, so any later call does nothing. Native access goes
 * through getNativeObjectAsExportLinetypeTableIterator and getValidObject, which throw once the
 * pointer is cleared, so the proxy must not be used after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Auto-generated proxy wrapping the native <c>ExportLinetypeTableIterator</c> class.
    /// </summary>
    internal class ExportLinetypeTableIteratorProxy : IDisposable
    {
        public unsafe ExportLinetypeTableIteratorProxy(global::ExportLinetypeTableIterator* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            m_pOwnedObject = pNativeObj;
        }

        /// <summary>
        /// Null means released: the release path and getValidObject both test it.
        /// </summary>
        protected unsafe global::ExportLinetypeTableIterator *m_pOwnedObject;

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
        /// When disposing, the pointer goes to Module1.gdq and then Module1.delete. On the
        /// finalizer path, a non-null Module1.gle() sends it to Module1.fgu along with
        /// Module1.gci(Module1.gle()). Otherwise it is deleted as when disposing, but only if
        /// Module1.gld() is true. If neither holds, it is cleared without being released.
        /// </summary>
        internal unsafe virtual void ReleaseUnmanagedResources(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::ExportLinetypeTableIterator* pOwnedObject = m_pOwnedObject;
            if (pOwnedObject != null)
            {
                if (disposing)
                {
                    global::ExportLinetypeTableIterator* del = pOwnedObject;
                    Module1.gdq(del);
                    Module1.delete(del, 32ul);
                }
                else if (Module1.gle() != null)
                {
                    Module1.fgu(Module1.gci(Module1.gle()), m_pOwnedObject);
                }
                else if (Module1.gld())
                {
                    global::ExportLinetypeTableIterator* del2 = m_pOwnedObject;
                    if (del2 != null)
                    {
                        Module1.gdq(del2);
                        Module1.delete(del2, 32ul);
                    }
                }
                // Cleared in every branch, so a second call finds null and skips all release work.
                m_pOwnedObject = null;
            }
        }

        /// <summary>
        /// Returns the live pointer, or throws InvalidObjectExceptionProxy with the function
        /// identity, so a disposed proxy fails with a managed exception rather than dereferencing
        /// null.
        /// </summary>
        protected unsafe global::ExportLinetypeTableIterator* getValidObject()
        {
            global::ExportLinetypeTableIterator *pOwnedObject = m_pOwnedObject;
            if (pOwnedObject == null)
            {
                string exceptionMsg = "Cannot access disposed object of type ExportLinetypeTableIterator.";
                FunctionIdProxy funcId = new FunctionIdProxy(
                    "F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLinetypeTableProxy.cpp",
                    444,
                    "Autodesk::Revit::Proxy::DB::ExportLinetypeTableIteratorProxy::getValidObject");
                throw new InvalidObjectExceptionProxy(funcId, exceptionMsg);
            }
            return pOwnedObject;
        }

        internal unsafe global::ExportLinetypeTableIterator *getNativeObjectAsExportLinetypeTableIterator()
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
            // Keeps this object reachable until the release above has finished, so it cannot be
            // collected and finalized while Dispose is still using m_pOwnedObject.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization; it takes
        /// the non-disposing branch of the release.
        /// </summary>
        ~ExportLinetypeTableIteratorProxy()
        {
            Dispose(false);
        }
    }
}
