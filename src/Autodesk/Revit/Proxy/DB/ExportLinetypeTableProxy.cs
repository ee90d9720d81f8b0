#pragma warning disable CA1063,CA2213
namespace Autodesk.Revit.Proxy.DB {
  using System.Runtime.InteropServices;
  using Autodesk.Revit;

  /// <summary>
  /// Either owns an ExportLinetypeTable or refers to one the host keeps, through m_wpRefObject.
  /// </summary>
  internal class ExportLinetypeTableProxy : System.IDisposable {
    public unsafe ExportLinetypeTableProxy(global::ExportLinetypeTable* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_pOwnedObject = owned ? pNativeObj : null;
      m_wpRefObject = new WeakObjectReference(owned ? null : pNativeObj);
    }

    /// <summary>
    /// Only the owned object is freed here, by the same rules as the iterator proxies; the weak
    /// reference is released in Dispose(true).
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      var p0 = m_pOwnedObject;
      if (p0 != null) {
        if (disposing || (global::Module1.gle() == null && global::Module1.gld())) {
          global::Module1.ghx(p0);
          global::Module1.delete((void*)p0, 88ul);
        } else if (global::Module1.gle() != null) {
          global::Module1.DiscardToHospice(global::Module1.gci(global::Module1.gle()), p0, 88ul);
        }

        m_pOwnedObject = null;
      }
    }

    /// <summary>
    /// True while an owned object exists, else while the referred object is still alive.
    /// </summary>
    public unsafe bool IsValidObject {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return m_pOwnedObject != null || m_wpRefObject.isValid();
      }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      try {
        ReleaseUnmanagedResources(disposing);
      } finally {
        if (disposing) {
          m_wpRefObject.Dispose();
        }
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    ~ExportLinetypeTableProxy() {
      Dispose(false);
    }

    protected readonly WeakObjectReference m_wpRefObject;
    protected unsafe global::ExportLinetypeTable* m_pOwnedObject;
  }
}
