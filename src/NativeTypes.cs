/*
 * Each sized struct pairs a StructLayout Size equal to the native object's byte count with a
 * single private long that names only the first word. This keeps sizeof and pointer arithmetic in
 * step with native code. For example, ExportLinetypeTable is 88 bytes with 80 of them unnamed, and
 * incrementing an ExportLinetypeTable* steps 88 bytes. Anything past the first word is reached
 * through pointer casts, since no field names it. The reference counts use a 4-byte int instead.
 * The structs with no fields take the one byte C# gives any empty struct, and the enum holders and
 * Err carry host values as ints.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native objects of the host application. Their contents belong to the host; the module only
// passes pointers to them around, so each is declared with its native size and nothing else.

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportFontKey { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportFontInfo { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ExportFontTable { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportFontTableIterator { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ExportLayerKey { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ExportLayerInfo { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LayerModifier { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportLayerTable { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportLayerTableIterator { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportLinetypeKey { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportLinetypeInfo { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct ExportLinetypeTable { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportLinetypeTableIterator { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportLineweightKey { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportLineweightInfo { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ExportLineweightTable { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportLineweightTableIterator { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ExportPatternKey { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExportPatternInfo { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct ExportPatternTable { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ExportPatternTableIterator { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ImportIFCOptions { private long m_data; }

/// <summary>
/// The host's string: one pointer to its characters.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AString { private long m_data; }

/// <summary>
/// A registered class of the host; the first word points to its base class.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ARuntimeClass { private long m_data; }

/// <summary>
/// DiscardedObjectsHospice and its nested CriticalBlock are separate 8-byte types. A nested
/// declaration adds no field, so the outer struct's layout is just its own m_data, and the same
/// holds for ReferenceableClass and OnDetachedField below.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DiscardedObjectsHospice {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct CriticalBlock { private long m_data; }

  private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyLink { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FieldLocation { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Int64Wrapper { private long m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProxyObject { private long m_data; }

/// <summary>
/// The three reference counts share one 4-byte layout whose int field fills the declared Size
/// exactly. Being distinct types, a pointer to one does not convert implicitly to a pointer to
/// another.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ReferenceCount { private int m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ThreadSafeReferenceCount { private int m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PrivateReferenceCount { private int m_data; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReferenceableClass {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ProxyHolder { private long m_data; }

  private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OnDetachedField {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct OnDetachedFieldConcept { private long m_data; }

  private long m_data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDumpContext { private long m_data; }

[NativeCppClass]
internal struct nt { }

[NativeCppClass]
internal struct ns { }

[NativeCppClass]
internal struct bx { }

/// <summary>
/// The map helpers fwz, fxj and fwh take an allocator_map_node* but never read it. fwz's node limit
/// comes from the fixed 48-byte node size instead: uint.MaxValue / 48 = 89478485.
/// </summary>
[NativeCppClass]
internal struct allocator_map_node { }

/// <summary>
/// A GC handle to a string, kept as a raw 64-bit value.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gcroot_String { private long m_data; }

/// <summary>
/// 24 bytes is the size of a COM VARIANT in a 64-bit process; like the sizes above, it assumes
/// 8-byte pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT { private long m_data; }

/// <summary>
/// 40 bytes is the size of a Windows CRITICAL_SECTION in a 64-bit process.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION { private long m_data; }

// The host's enums live in holder structs; the values cross as raw ints.
internal struct ModifierType { internal enum Enum { } }

/// <summary>
/// As with ModifierType, the nested enum declares no members, so every value is a raw int cast to
/// it and none has a name. default(SpecialType.Enum) is 0.
/// </summary>
internal struct SpecialType { internal enum Enum { } }

internal struct LayerCategoryType { internal enum Enum { } }

internal struct FillPatternTarget { internal enum Enum { } }

/// <summary>
/// Error codes the host's collaboration exceptions report.
/// </summary>
internal enum Err {
  /// <summary>
  /// Members take implicit values from 0 in declaration order, so EXCEPTION_GENERAL is 0 and
  /// EXCEPTION_SERVER_MODEL_NAME_BREAKS_CONVENTION is 15. Inserting or reordering a member
  /// renumbers everything after it.
  /// </summary>
  EXCEPTION_GENERAL,
  EXCEPTION_COMMUNICATION,
  EXCEPTION_ACCESS_DENIED,
  EXCEPTION_CONTENTION,
  EXCEPTION_INCOMPATIBLE_OVERWRITTEN,
  EXCEPTION_CENTRAL_MODEL_OLD_VERSION,
  EXCEPTION_CENTRAL_MODEL_MISSING,
  EXCEPTION_CENTRAL_MODEL_HAS_NEW_VERSION,
  EXCEPTION_CHECKOUT_ELEMENTS_REQUEST_TOO_LARGE,
  /// <summary>
  /// The server codes run from 9 here to 15. The central-model codes just before them take 5 to 7,
  /// and the checkout one takes 8.
  /// </summary>
  EXCEPTION_SERVER_COMMUNICATION,
  EXCEPTION_SERVER_LOW_DISK_SPACE,
  EXCEPTION_SERVER_UNAUTHORIZED,
  EXCEPTION_SERVER_UNAUTHENTICATED_USER,
  EXCEPTION_SERVER_COLLABORATION_NOT_AVAILABLE,
  EXCEPTION_SERVER_MODEL_ALREADY_EXISTS,
  EXCEPTION_SERVER_MODEL_NAME_BREAKS_CONVENTION,
}
