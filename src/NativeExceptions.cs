/*
 * Gives each host exception a blittable value type, so managed code can type pointers to it. None
 * of these structs has methods, and every derived one is built the same way. A derived struct's
 * only field is its ApplicationException, so the base sits at offset 0. A pointer to, say,
 * CentralModelMissingException can therefore be cast to ApplicationException* without adjustment.
 * The StructLayout Size is a minimum, not a cap. The base's 8 bytes come from its one long, and a
 * second field added to any of these would push its size past 8 and away from the host object's
 * size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The host's native exceptions. Each one starts with its ApplicationException base, which the
// module destroys through gbt.

/// <summary>
/// The host's native exception base (not System.ApplicationException).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ApplicationException { private long m_data; }

/// <summary>
/// Of the eight structs after this one, all but the Internal one share a name with an
/// EXCEPTION_SERVER_ code in Err. These declarations don't bind a struct to a code.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCommunicationNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerInternalNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerLowDiskSpaceNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthorizedNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthenticatedUserNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCollaborationNotAvailableNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelAlreadyExistsNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelNameBreaksConventionNativeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelException { private ApplicationException m_base; }

/// <summary>
/// This and the Central... structs after it embed ApplicationException directly, not
/// CentralModelException. The layouts therefore give no way to view one as a CentralModelException,
/// but each still converts to ApplicationException* at offset 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServerModelCorruptedException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralFileCommunicationException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAccessDeniedException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelContentionException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRollbackException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRelinquishException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutElementsException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutWorksetsException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CheckoutElementsRequestTooLargeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleSTCWithoutSaveException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleOverwrittenException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleMergeException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIsOldVersionException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelMissingException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OutdatedDirectlyOpenedCentralException { private ApplicationException m_base; }

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelHasNewVersionException { private ApplicationException m_base; }

/// <summary>
/// A new exception type needs both attributes. Without Size = 8 its long field would still make it
/// 8 bytes, but NativeCppClass is what marks it as an unmanaged native type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAlreadyExistsException { private ApplicationException m_base; }
