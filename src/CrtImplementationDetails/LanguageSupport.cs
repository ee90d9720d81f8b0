using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal enum __scrt_native_startup_state {
  uninitialized,
  initializing,
  initialized,
}

namespace CrtImplementationDetails {
  /// <summary>
  /// The module's load state: one GC handle holding the message of the stage being run.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct LanguageSupport {
    private gcroot_String m_message;
  }

  internal enum Progress {
    NotStarted,
    Started,
    Finished,
  }

  /// <summary>
  /// Marks this module, so its handle can be found from a type in it.
  /// </summary>
  internal class ThisModule {
  }
}
