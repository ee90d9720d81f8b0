#pragma warning disable CA1063,CA2213
namespace Autodesk.Revit {
  using System.Runtime.CompilerServices;
  using System.Runtime.ConstrainedExecution;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Holds a native weak pointer, not ownership; disposing releases only the weak handle.
  /// </summary>
  internal class WeakObjectReference : System.IDisposable {
    /// <summary>
    /// A null object gives a reference that is never valid.
    /// </summary>
    internal unsafe WeakObjectReference(void* pObject) {
      if (pObject != null) {
        m_weakPtr = Module1.MakeProxyLink(pObject);
      }
    }

    /// <summary>
    /// The object, or null once the host has destroyed it or the handle is released.
    /// </summary>
    internal unsafe void* getValidPtr() {
      var p0 = m_weakPtr;
      return p0 == null ? null : Module1.gew((ProxyLink*)p0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid() {
      return getValidPtr() != null;
    }

    private void Destruct() {
      deleteWeakPointer();
    }

    private void FinalizeNative() {
      deleteWeakPointer();
    }

    /// <summary>
    /// The finally clears the field even if DeleteProxyLink throws, so the handle is never released twice.
    /// </summary>
    private unsafe void deleteWeakPointer() {
      try {
        var p0 = m_weakPtr;
        if (p0 != null) {
          void* p1 = Module1.DeleteProxyLink(p0, 1u);
        }
      } finally {
        m_weakPtr = null;
      }
    }

    /// <summary>
    /// Both branches do the same thing, because releasing the weak handle needs no managed state.
    /// </summary>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        deleteWeakPointer();
      } else {
        deleteWeakPointer();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    ~WeakObjectReference() {
      Dispose(false);
    }

    private unsafe ajj* m_weakPtr;
  }
}
