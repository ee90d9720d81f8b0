/*
 * Declares opaque value types sized like native ATL classes. Each sized struct holds one private
 * long and a StructLayout Size, so managed code can embed them or pass them by pointer with the
 * right byte count without exposing any field.
 */
namespace ATL {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct CHandle { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct IAtlStringMgr { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct CFileTimeSpan { private long m_data; }

  /// <summary>
  /// With Size 40 and one 8-byte field, StructLayout pads the struct to 40 bytes: the long covers
  /// only the first 8, and the attribute alone sets the total size.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 40)]
  internal struct CComCriticalSection { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct CComBSTR { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct CComVariant { private long m_data; }

  /// <summary>
  /// With no field and no StructLayout, this struct takes the default size of an empty C# struct, 1
  /// byte.
  /// </summary>
  [NativeCppClass]
  internal struct CAtlReleaseManagedClassFactories { }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct pf { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct da { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct CNilStringData { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct CAtlStringMgr { private long m_data; }

  namespace ATLImplementationDetails {
    [NativeCppClass]
    internal struct CAtlStringMgrStaticInitializer { }
  }
}

namespace c {
  /// <summary>
  /// Empty struct; an identically named one sits in namespace i, and the two namespaces keep them
  /// distinct types.
  /// </summary>
  internal struct __clr_placement_new_t { }
}

namespace i {
  internal struct __clr_placement_new_t { }
}
