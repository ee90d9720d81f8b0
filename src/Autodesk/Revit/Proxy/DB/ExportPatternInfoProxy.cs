#pragma warning disable CA1063,CA2213
namespace Autodesk.Revit.Proxy.DB {
  using System.Runtime.InteropServices;
  using ProxyExceptions = Autodesk.Revit.Proxy.Exceptions;

  /// <summary>
  /// Owns one native ExportPatternInfo and frees it on dispose; after release every access through
  /// getValidObject throws.
  /// </summary>
  internal class ExportPatternInfoProxy : System.IDisposable {
    public unsafe ExportPatternInfoProxy(global::ExportPatternInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_pOwnedObject = pNativeObj;
    }

    /// <summary>
    /// With disposing true the native object is destroyed here. From the finalizer it goes to the
    /// host's hospice when there is one, is destroyed directly only if gld allows it, and is
    /// otherwise left alone.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      var p0 = m_pOwnedObject;
      if (p0 != null) {
        if (disposing || (global::Module1.gle() == null && global::Module1.gld())) {
          global::Module1.ggl(p0);
          global::Module1.delete((void*)p0, 16ul);
        } else if (global::Module1.gle() != null) {
          global::Module1.DiscardToHospice(global::Module1.gci(global::Module1.gle()), p0, 16ul);
        }

        m_pOwnedObject = null;
      }
    }

    protected unsafe global::ExportPatternInfo* getValidObject() {
      var p0 = m_pOwnedObject;
      if (p0 == null) {
        var p1 = "Cannot access disposed object of type ExportPatternInfo.";
        var p2 = new ProxyExceptions.FunctionIdProxy("ExportPatternInfoProxy.cs", 39, "ExportPatternInfoProxy.getValidObject");
        throw new ProxyExceptions.InvalidObjectExceptionProxy(p2, p1);
      }

      return p0;
    }

    internal unsafe global::ExportPatternInfo* getNativeObjectAsExportPatternInfo() {
      return getValidObject();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseUnmanagedResources(disposing);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    ~ExportPatternInfoProxy() {
      Dispose(false);
    }

    protected unsafe global::ExportPatternInfo* m_pOwnedObject;
  }
}
