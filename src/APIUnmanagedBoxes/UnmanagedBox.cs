/*
 * Eight-byte native value holding one long handle, copied and released through static helpers that
 * take raw pointers and forward them to Module1.
 */
namespace APIUnmanagedBoxes {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct UnmanagedBox {
    public static unsafe void CopyConstruct(UnmanagedBox* this_, UnmanagedBox* a1) {
      var p0 = this_;
      // Only the destination is tested for null; a1 is forwarded as given.
      if (this_ != null) {
        global::Module1.InitializeManagedHandle((global::ams*)this_, (global::ams*)a1);
      }
    }

    public static unsafe void Destruct(UnmanagedBox* self) {
      global::Module1.FreeManagedHandle((global::ams*)self);
    }

    private long m_handle;
  }
}
