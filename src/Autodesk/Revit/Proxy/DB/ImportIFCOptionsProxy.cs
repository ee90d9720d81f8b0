/*
 * Wraps a native ImportIFCOptions pointer either as an owned object, which is freed on disposal,
 * or as a borrowed one watched through a WeakObjectReference. The owned flag decides which field
 * carries the pointer: owned sets m_pOwnedObject and gives the weak reference a null target, while
 * borrowed leaves m_pOwnedObject null. getValidObject and IsValidObject check the owned pointer
 * first and fall back to the weak reference, so a borrowed proxy becomes invalid once the native
 * side drops its object. Release follows the same disposing and finalizer branches, using geo and
 * fim.
 */
#pragma warning disable CA1063,CA2213
namespace Autodesk.Revit.Proxy.DB {
  using System.Runtime.CompilerServices;
  using System.Runtime.ConstrainedExecution;
  using System.Runtime.InteropServices;
  using Autodesk.Revit;
  using ProxyExceptions = Autodesk.Revit.Proxy.Exceptions;

  internal class ImportIFCOptionsProxy : System.IDisposable {
    public unsafe ImportIFCOptionsProxy(global::ImportIFCOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_pOwnedObject = owned ? pNativeObj : null;
      // For an owned proxy the weak reference gets null and is never valid, so validity rests only
      // on m_pOwnedObject.
      m_wpRefObject = new WeakObjectReference(owned ? null : pNativeObj);
    }

    private void Destruct() {
      ReleaseUnmanagedResources(true);
      System.GC.SuppressFinalize(this);
    }

    private void FinalizeNative() {
      ReleaseUnmanagedResources(new bool());
    }

    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      var p0 = m_pOwnedObject;
      if (p0 != null) {
        global::ImportIFCOptions* p1;
        if (disposing) {
          p1 = p0;
          global::Module1.geo(p1);
          global::Module1.delete((void*)p1, 32ul);
        } else if (global::Module1.gle() != null) {
          var p2 = global::Module1.gci(global::Module1.gle());
          var p3 = m_pOwnedObject;
          global::Module1.fim(p2, p3);
        } else if (global::Module1.gld()) {
          p1 = m_pOwnedObject;
          if (p1 != null) {
            global::Module1.geo(p1);
            global::Module1.delete((void*)p1, 32ul);
          }
        }

        m_pOwnedObject = null;
      }
    }

    public unsafe bool IsValidObject {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        bool p0;
        if (m_pOwnedObject != null) {
          p0 = true;
        } else {
          p0 = m_wpRefObject.isValid();
        }

        System.GC.KeepAlive(this);
        return p0;
      }
    }

    protected unsafe global::ImportIFCOptions* getValidObject() {
      global::ImportIFCOptions* p2;
      var p0 = m_pOwnedObject;
      if (p0 != null) {
        p2 = p0;
      } else {
        p2 = (global::ImportIFCOptions*)m_wpRefObject.getValidPtr();
      }

      // Both sources being null means the owned object was released or the borrowed one is gone
      // natively; either way, access throws.
      if (p2 == null) {
        var p3 = "Cannot access disposed object of type ImportIFCOptions.";
        var p4 = new ProxyExceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIImportIFCOptionsProxy.cpp", 122, "Autodesk::Revit::Proxy::DB::ImportIFCOptionsProxy::getValidObject");
        throw new ProxyExceptions.InvalidObjectExceptionProxy(p4, p3);
      }

      System.GC.KeepAlive(this);
      return p2;
    }

    internal unsafe global::ImportIFCOptions* getNativeObjectAsImportIFCOptions() {
      var p0 = getValidObject();
      return p0;
    }

    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        // Destruct frees the owned object and suppresses finalization. The finally disposes the
        // weak reference even if that throws, and the return skips the finalizer-path release
        // below.
        try {
          Destruct();
          return;
        } finally {
          ((System.IDisposable)m_wpRefObject).Dispose();
        }
      }

      // Reached only with disposing false, from the finalizer. The weak reference is left to its
      // own finalizer.
      ReleaseUnmanagedResources(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    ~ImportIFCOptionsProxy() {
      Dispose(false);
    }

    protected readonly Autodesk.Revit.WeakObjectReference m_wpRefObject;
    protected unsafe global::ImportIFCOptions* m_pOwnedObject;
  }
}
