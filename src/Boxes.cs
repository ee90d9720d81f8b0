using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Holder boxes: eight bytes whose first word is the owned object's pointer (zero when empty),
// a GC handle, or a link to a host object.

/// <summary>
/// Owns one ExportFontKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ajz { private long m_data; }

/// <summary>
/// Owns one ExportFontInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aka { private long m_data; }

/// <summary>
/// Owns one ExportFontTableIterator.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akb { private long m_data; }

/// <summary>
/// Owns one LayerModifier.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akm { private long m_data; }

/// <summary>
/// Owns one ExportLayerKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akn { private long m_data; }

/// <summary>
/// Owns one ExportLayerInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ako { private long m_data; }

/// <summary>
/// Owns one ExportLayerTableIterator.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akp { private long m_data; }

/// <summary>
/// Owns one ExportLinetypeKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aku { private long m_data; }

/// <summary>
/// Owns one ExportLinetypeInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akv { private long m_data; }

/// <summary>
/// Owns one ExportLinetypeTableIterator.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akw { private long m_data; }

/// <summary>
/// Owns one ExportLineweightKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akz { private long m_data; }

/// <summary>
/// Owns one ExportLineweightInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ala { private long m_data; }

/// <summary>
/// Owns one ExportLineweightTableIterator.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct alb { private long m_data; }

/// <summary>
/// Owns one ExportPatternKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ale { private long m_data; }

/// <summary>
/// Owns one ExportPatternInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct alf { private long m_data; }

/// <summary>
/// Owns one ExportPatternTableIterator.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct alg { private long m_data; }

/// <summary>
/// Holds one GC handle.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ams { private long m_data; }

/// <summary>
/// Holds one GC handle.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ava { private long m_data; }

/// <summary>
/// Holds one GC handle.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akf { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aje { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ajg { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ajh { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aji { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ajj { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct akd { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ake { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct amo { private long m_data; }

/// <summary>
/// A link to a host object.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct amq { private long m_data; }

// Native vectors: first, last and end pointers.

/// <summary>
/// A vector of ExportFontKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct akh { private long m_data; }

/// <summary>
/// A vector of ExportFontInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct aki { private long m_data; }

/// <summary>
/// A vector of LayerModifier.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct akr { private long m_data; }

/// <summary>
/// A vector of ExportLayerKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct aks { private long m_data; }

/// <summary>
/// A vector of ExportLayerInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct akt { private long m_data; }

/// <summary>
/// A vector of ExportLinetypeKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct akx { private long m_data; }

/// <summary>
/// A vector of ExportLinetypeInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct aky { private long m_data; }

/// <summary>
/// A vector of ExportLineweightKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct alc { private long m_data; }

/// <summary>
/// A vector of ExportLineweightInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ald { private long m_data; }

/// <summary>
/// A vector of ExportPatternKey.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct alh { private long m_data; }

/// <summary>
/// A vector of ExportPatternInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ali { private long m_data; }

namespace APIUnmanagedBoxes {
  /// <summary>
  /// Holds one GC handle.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct akc { private long m_data; }
}

namespace crs {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct aqx { private long m_data; }

  [NativeCppClass]
  internal struct ari { }
}
