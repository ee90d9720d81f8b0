/*
 * Wraps a raw native ExportPatternTableIterator pointer in a disposable managed object that owns
 * it. Callers get the pointer through getNativeObjectAsExportPatternTableIterator, which throws
 * once the object has been released. Dispose() and the finalizer both go through Dispose(bool)
 * into ReleaseUnmanagedResources. That method frees the native object at most once, because it
 * clears the field afterwards.
 */
#pragma warning disable CA1063,CA2213
namespace Autodesk.Revit.Proxy.DB {
  using System.Runtime.CompilerServices;
  using System.Runtime.ConstrainedExecution;
  using System.Runtime.InteropServices;
  using ProxyExceptions = Autodesk.Revit.Proxy.Exceptions;

  internal class ExportPatternTableIteratorProxy : System.IDisposable {
    public unsafe ExportPatternTableIteratorProxy(global::ExportPatternTableIterator* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_pOwnedObject = pNativeObj;
    }

    private void Destruct() {
      ReleaseUnmanagedResources(true);
      System.GC.SuppressFinalize(this);
    }

    private void FinalizeNative() {
      // new bool() is false, so this takes the same path as the finalizer's Dispose(false).
      ReleaseUnmanagedResources(new bool());
    }

    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      var p0 = m_pOwnedObject;
      if (p0 != null) {
        global::ExportPatternTableIterator* p1;
        // On explicit disposal the object is passed to gen and then deleted at once on the calling
        // thread.
        if (disposing) {
          p1 = p0;
          global::Module1.gen(p1);
          global::Module1.delete((void*)p1, 32ul);
        } else if (global::Module1.gle() != null) {
          var p2 = global::Module1.gci(global::Module1.gle());
          var p3 = m_pOwnedObject;
          global::Module1.fie(p2, p3);
        } else if (global::Module1.gld()) {
          p1 = m_pOwnedObject;
          if (p1 != null) {
            global::Module1.gen(p1);
            global::Module1.delete((void*)p1, 32ul);
          }
        }

        // Clearing the field turns later calls into no-ops, so a second Dispose cannot free twice,
        // and getValidObject throws from then on.
        m_pOwnedObject = null;
      }
    }

    protected unsafe global::ExportPatternTableIterator* getValidObject() {
      var p0 = m_pOwnedObject;
      if (p0 == null) {
        var p1 = "Cannot access disposed object of type ExportPatternTableIterator.";
        var p2 = new ProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportPatternTableProxy.cpp", 483, "Autodesk::Revit::Proxy::DB::ExportPatternTableIteratorProxy::getValidObject");
        throw new ProxyExceptions.InvalidObjectExceptionProxy(p2, p1);
      }

      return p0;
    }

    internal unsafe global::ExportPatternTableIterator* getNativeObjectAsExportPatternTableIterator() {
      var p0 = getValidObject();
      return p0;
    }

    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        ReleaseUnmanagedResources(true);
        System.GC.SuppressFinalize(this);
      } else {
        ReleaseUnmanagedResources(false);
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    ~ExportPatternTableIteratorProxy() {
      Dispose(false);
    }

    protected unsafe global::ExportPatternTableIterator* m_pOwnedObject;
  }
}
