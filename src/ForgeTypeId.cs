/*
 * Eight-byte native value holding one long; Destruct hands its raw pointer to Module1.gch.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ForgeTypeId {
  public static unsafe void Destruct(ForgeTypeId* self) {
    Module1.gch(self);
  }

  private long m_data;
}
