/*
 * Opaque 24-byte native struct; the priorities proxy frees exactly 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ATFRevitConsumerGeometryTypeConversionPriorities
{
	private long m_data;
}
