/*
 * Opaque 72-byte native struct; the options proxy frees exactly 72 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct ATFRevitConsumerGeometryConversionOptions
{
	private long m_data;
}
