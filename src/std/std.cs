/*
 * Declares opaque layouts for the C++ standard library objects the module handles by pointer.
 * These are a vector and an iterator for each export key or info type, the parts of a tree map
 * keyed by ARuntimeClass pointers, construction tags, exception_ptr, stop_token, memory_order and
 * several short-named structs. The map parts work with the node helpers of the C runtime part: fxj
 * builds a node, fwh fills its pair and fwz caps the node count. The using directives sit inside
 * the namespace, so they apply only to its members.
 */
namespace std {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Every vector here is 24 bytes, three 8-byte words, whatever its element type.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportFontInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportFontKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLayerInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLayerKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLinetypeInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLinetypeKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLineweightInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportLineweightKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_LayerModifier___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportPatternInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct vector_ExportPatternKey___ { private long m_data; }

  /// <summary>
  /// Each vector iterator is one 8-byte word. The font, layer, linetype, lineweight and
  /// layer-modifier ones are const iterators; only the two pattern iterators below are not.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportFontInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportFontKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLayerInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLayerKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLinetypeInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLinetypeKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLineweightInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_ExportLineweightKey___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_const_iterator_std__allocator_LayerModifier___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_iterator_std__allocator_ExportPatternInfo___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Vector_iterator_std__allocator_ExportPatternKey___ { private long m_data; }

  /// <summary>
  /// A node is declared as 8 bytes, but fxj allocates 48 and uses them as follows: links at offsets
  /// 0, 8 and 16, colour at byte 24, nil flag at byte 25, padding to 32, then the 16-byte pair at
  /// bytes 32 to 47. The declared size only matters for arithmetic on a _Tree_node___* itself.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Tree_node___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Tree_val___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Tree_temp_node___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Tree_temp_node_alloc___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Tree_comparator_pair___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct map_ARuntimeClass_ptr___ { private long m_data; }

  /// <summary>
  /// Sixteen bytes: the ARuntimeClass pointer key in the first word and the 8-byte mapped value in
  /// the second. fwh sets the mapped value to 0 when it builds a pair.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct pair_ARuntimeClass_ptr___ { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct tuple_ARuntimeClass_ptr_ref___ { private long m_data; }

  /// <summary>
  /// fwh receives a tuple___* for the mapped value but never reads it. Having no fields, the tuple
  /// carries nothing, and the mapped word is zeroed instead.
  /// </summary>
  [NativeCppClass]
  internal struct tuple___ { }

  [NativeCppClass]
  internal struct less_ARuntimeClass_ptr___ { }

  /// <summary>
  /// piecewise_construct_t is passed to fwh as its tag argument, which fwh ignores. Like the three
  /// _args_t structs below, it holds nothing.
  /// </summary>
  [NativeCppClass]
  internal struct piecewise_construct_t { }

  [NativeCppClass]
  internal struct _Exact_args_t { }

  [NativeCppClass]
  internal struct _One_then_variadic_args_t { }

  [NativeCppClass]
  internal struct _Zero_then_variadic_args_t { }

  [NativeCppClass]
  internal struct _Container_base0 { }

  [NativeCppClass]
  internal struct _Fake_allocator { }

  [NativeCppClass]
  internal struct _Fake_proxy_ptr_impl { }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct _Iterator_base12 { private long m_data; }

  /// <summary>
  /// Two 8-byte words; __ExceptionPtrDestroy zeroes both.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct exception_ptr { private long m_data; }

  /// <summary>
  /// stop_token is one 8-byte word. For the rq state below, gbq adds to the count with
  /// Interlocked.Add on its first 4 bytes as an int and returns the count before the add. With 2
  /// tokens and a value of 1, Interlocked.Add yields 3 and gbq returns 3 - 1 = 2. Its memory_order
  /// argument is not read.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct stop_token { private long m_data; }

  /// <summary>
  /// Shared stop state; its first word is the count of tokens holding it.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct rq { private long m_data; }

  /// <summary>
  /// relaxed is 0 through seq_cst at 5, in declaration order.
  /// </summary>
  internal enum memory_order {
    relaxed,
    consume,
    acquire,
    release,
    acq_rel,
    seq_cst,
  }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct aqy { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct br { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct li { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct nm { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ol { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct pd { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct sg { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct si { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ug { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ur { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct us { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ut { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct uu { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct ux { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct uz { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct vb { private long m_data; }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct vg { private long m_data; }

  /// <summary>
  /// sh is 32 bytes with a nested 16-byte _Bxty. The nested type adds no field, so sh's only named
  /// storage is its first word and the other 24 bytes are unnamed.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct sh {
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct _Bxty { private long m_data; }

    private long m_data;
  }

  /// <summary>
  /// qv has the same layout as sh, 32 bytes with its own 16-byte _Bxty, but it is a distinct type.
  /// Pointers to the two don't convert into each other implicitly.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct qv {
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct _Bxty { private long m_data; }

    private long m_data;
  }
}
