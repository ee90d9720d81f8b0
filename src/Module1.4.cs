/*
 * Converts native export-table records (fonts, layers, linetypes, lineweights, patterns and layer
 * modifiers) into their managed proxy objects, and supplies raw pointer helpers that walk native
 * vector and tree storage. Each vector iterator is a single element pointer: begin and end come
 * from the vector's first two words, increment adds a fixed byte size, and equality compares
 * addresses. A map of ARuntimeClass pointers is handled by reading the map, its tree, its
 * allocator and its comparator all at the map's own address. The module load and unload path keeps
 * its error text in a GC handle, counts loads in ebt, and runs exit callbacks once that count
 * falls to zero.
 */
using b = CrtImplementationDetails;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Autodesk.Revit.Proxy.DB;

internal partial class Module1
{
	/// <summary>
	/// The overload is picked by the native pointer type; this aka* form and the ExportFontInfo*
	/// form below both fill an ExportFontInfoProxy through ref. The tag parameter is never read and
	/// only selects this conversion family.
	/// </summary>
	internal static unsafe void fkz(aka* nativeObj, ref ExportFontInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		ezr(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Forwards to ExportFontKeyNativeToManaged; managedObj is filled in place and the tag is
	/// ignored.
	/// </summary>
	internal static unsafe void fky(ExportFontKey* nativeObj, ref ExportFontKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		ExportFontKeyNativeToManaged(nativeObj, ref managedObj);
	}

	internal static unsafe void fkz(ExportFontInfo* nativeObj, ref ExportFontInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		ExportFontInfoNativeToManaged(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Forwards to jax, which fills the LayerModifierProxy in place.
	/// </summary>
	internal static unsafe void flh(LayerModifier* nativeObj, ref LayerModifierProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jax(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe LayerModifier* fqt(LayerModifier* t)
	{
		return t;
	}

	/// <summary>
	/// Layer converters come in two overload pairs: the akn and ako forms forward to fbb and fay,
	/// and the ExportLayerKey and ExportLayerInfo forms forward to jaw and jav.
	/// </summary>
	internal static unsafe void fll(akn* nativeObj, ref ExportLayerKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fbb(nativeObj, ref managedObj);
	}

	internal static unsafe void flm(ako* nativeObj, ref ExportLayerInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fay(nativeObj, ref managedObj);
	}

	internal static unsafe void fll(ExportLayerKey* nativeObj, ref ExportLayerKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jaw(nativeObj, ref managedObj);
	}

	internal static unsafe void flm(ExportLayerInfo* nativeObj, ref ExportLayerInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jav(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Linetype pair: the aku and akv forms forward to fcd and fby, and the named-type forms
	/// forward to jaz and jay.
	/// </summary>
	internal static unsafe void fls(aku* nativeObj, ref ExportLinetypeKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fcd(nativeObj, ref managedObj);
	}

	internal static unsafe void flt(akv* nativeObj, ref ExportLinetypeInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fby(nativeObj, ref managedObj);
	}

	internal static unsafe void fls(ExportLinetypeKey* nativeObj, ref ExportLinetypeKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jaz(nativeObj, ref managedObj);
	}

	internal static unsafe void flt(ExportLinetypeInfo* nativeObj, ref ExportLinetypeInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jay(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Lineweight pair: the akz and ala forms forward to fda and fcv, and the named-type forms
	/// forward to jbb and jba.
	/// </summary>
	internal static unsafe void fly(akz* nativeObj, ref ExportLineweightKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fda(nativeObj, ref managedObj);
	}

	internal static unsafe void flz(ala* nativeObj, ref ExportLineweightInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fcv(nativeObj, ref managedObj);
	}

	internal static unsafe void fly(ExportLineweightKey* nativeObj, ref ExportLineweightKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jbb(nativeObj, ref managedObj);
	}

	internal static unsafe void flz(ExportLineweightInfo* nativeObj, ref ExportLineweightInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jba(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Pattern pair: the ale and alf forms forward to fdx and fds, and the named-type forms forward
	/// to jbd and jbc.
	/// </summary>
	internal static unsafe void fmg(ale* nativeObj, ref ExportPatternKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fdx(nativeObj, ref managedObj);
	}

	internal static unsafe void fmh(alf* nativeObj, ref ExportPatternInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		fds(nativeObj, ref managedObj);
	}

	internal static unsafe void fmg(ExportPatternKey* nativeObj, ref ExportPatternKeyProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jbd(nativeObj, ref managedObj);
	}

	internal static unsafe void fmh(ExportPatternInfo* nativeObj, ref ExportPatternInfoProxy managedObj, _api_proxytype_tag_refclass _)
	{
		jbc(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Swaps the two pointers the arguments refer to. If *_Left is p and *_Right is q on entry,
	/// they end as q and p. The temporary holds p, because the first assignment overwrites it.
	/// </summary>
	internal static unsafe void fqv(double** _Left, double** _Right)
	{
		double* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	/// <summary>
	/// Reads the first 8-byte word of the object and returns it as a pointer. Any meaning depends
	/// on that word holding the pointer.
	/// </summary>
	internal static unsafe std.aqy* fqw(crs.aqx* _This)
	{
		return *(std.aqy**)_This;
	}

	/// <summary>
	/// Two pattern-info iterators are equal only when their first words, the element addresses,
	/// match. Nothing else in the iterator is compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fqy(std._Vector_iterator_std__allocator_ExportPatternInfo___* _This, std._Vector_iterator_std__allocator_ExportPatternInfo___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Adds 16 bytes, one ExportPatternInfo, to the stored address. The step is a byte count, so it
	/// has to equal the element size: from offset 0 the iterator moves to 16 and then to 32.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternInfo___* fqz(std._Vector_iterator_std__allocator_ExportPatternInfo___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	/// <summary>
	/// Returns the stored element address without checking it against the end iterator.
	/// Dereferencing an end iterator yields the one-past-last address.
	/// </summary>
	internal static unsafe ExportPatternInfo* fra(std._Vector_iterator_std__allocator_ExportPatternInfo___* _This)
	{
		return *(ExportPatternInfo**)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frb(std._Vector_iterator_std__allocator_ExportPatternKey___* _This, std._Vector_iterator_std__allocator_ExportPatternKey___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Pattern keys use a 24-byte step, so offsets go 0, 24, 48.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternKey___* frc(std._Vector_iterator_std__allocator_ExportPatternKey___* _This)
	{
		*(long*)_This += 24L;
		return _This;
	}

	internal static unsafe ExportPatternKey* frd(std._Vector_iterator_std__allocator_ExportPatternKey___* _This)
	{
		return *(ExportPatternKey**)_This;
	}

	/// <summary>
	/// The begin iterator is the vector's first word passed through geu. The result is written into
	/// the caller's _Result, and _Result is returned so the call can be chained.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternInfo___* frf(std.vector_ExportPatternInfo___* _This, std._Vector_iterator_std__allocator_ExportPatternInfo___* _Result)
	{
		*(ExportPatternInfo**)_Result = geu(*(ExportPatternInfo**)_This);
		return _Result;
	}

	/// <summary>
	/// End iterator: takes the vector's second word, its last pointer, with no conversion step.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternInfo___* frg(std.vector_ExportPatternInfo___* _This, std._Vector_iterator_std__allocator_ExportPatternInfo___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	/// <summary>
	/// Same begin and end scheme for pattern keys: fri passes the first word through geu, and frj
	/// copies the second word directly.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternKey___* fri(std.vector_ExportPatternKey___* _This, std._Vector_iterator_std__allocator_ExportPatternKey___* _Result)
	{
		*(ExportPatternKey**)_Result = geu(*(ExportPatternKey**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternKey___* frj(std.vector_ExportPatternKey___* _This, std._Vector_iterator_std__allocator_ExportPatternKey___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	/// <summary>
	/// Lineweight const iterators use the same address comparison; both lineweight info and key
	/// elements advance by 16 bytes in frl and fro.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frk(std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* frl(std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportLineweightInfo* frm(std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _This)
	{
		return *(ExportLineweightInfo**)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frn(std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightKey___* fro(std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportLineweightKey* frp(std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _This)
	{
		return *(ExportLineweightKey**)_This;
	}

	/// <summary>
	/// Begin and end for lineweight vectors: frr and fru go through geu, while frs and frv copy the
	/// vector's second word.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* frr(std.vector_ExportLineweightInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _Result)
	{
		*(ExportLineweightInfo**)_Result = geu(*(ExportLineweightInfo**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* frs(std.vector_ExportLineweightInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightKey___* fru(std.vector_ExportLineweightKey___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _Result)
	{
		*(ExportLineweightKey**)_Result = geu(*(ExportLineweightKey**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightKey___* frv(std.vector_ExportLineweightKey___* _This, std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frw(std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Linetype info and key iterators also step by 16 bytes.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* frx(std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportLinetypeInfo* fry(std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _This)
	{
		return *(ExportLinetypeInfo**)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool frz(std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* fsa(std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportLinetypeKey* fsb(std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _This)
	{
		return *(ExportLinetypeKey**)_This;
	}

	/// <summary>
	/// Begin and end for linetype vectors follow the same pattern: fsd and fsg go through geu, and
	/// fse and fsh take the second word.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* fsd(std.vector_ExportLinetypeInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _Result)
	{
		*(ExportLinetypeInfo**)_Result = geu(*(ExportLinetypeInfo**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* fse(std.vector_ExportLinetypeInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* fsg(std.vector_ExportLinetypeKey___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _Result)
	{
		*(ExportLinetypeKey**)_Result = geu(*(ExportLinetypeKey**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* fsh(std.vector_ExportLinetypeKey___* _This, std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fsi(std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Layer info elements are 64 bytes. For a three-element vector with begin at offset 0 and end
	/// at offset 192, the steps go 0, 64, 128, 192. At that point fsi reports equality with the end
	/// and the loop stops.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerInfo___* fsj(std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _This)
	{
		*(long*)_This += 64L;
		return _This;
	}

	internal static unsafe ExportLayerInfo* fsk(std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _This)
	{
		return *(ExportLayerInfo**)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fsl(std._Vector_const_iterator_std__allocator_ExportLayerKey___* _This, std._Vector_const_iterator_std__allocator_ExportLayerKey___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Layer keys step by 24 bytes.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerKey___* fsm(std._Vector_const_iterator_std__allocator_ExportLayerKey___* _This)
	{
		*(long*)_This += 24L;
		return _This;
	}

	internal static unsafe ExportLayerKey* fsn(std._Vector_const_iterator_std__allocator_ExportLayerKey___* _This)
	{
		return *(ExportLayerKey**)_This;
	}

	/// <summary>
	/// Begin and end for layer vectors: fsp and fss go through geu, and fsq and fst take the second
	/// word.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerInfo___* fsp(std.vector_ExportLayerInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _Result)
	{
		*(ExportLayerInfo**)_Result = geu(*(ExportLayerInfo**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerInfo___* fsq(std.vector_ExportLayerInfo___* _This, std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerKey___* fss(std.vector_ExportLayerKey___* _This, std._Vector_const_iterator_std__allocator_ExportLayerKey___* _Result)
	{
		*(ExportLayerKey**)_Result = geu(*(ExportLayerKey**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerKey___* fst(std.vector_ExportLayerKey___* _This, std._Vector_const_iterator_std__allocator_ExportLayerKey___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fsu(std._Vector_const_iterator_std__allocator_LayerModifier___* _This, std._Vector_const_iterator_std__allocator_LayerModifier___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// LayerModifier elements step by 24 bytes; fsu compares addresses and fsw returns the stored
	/// address.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_LayerModifier___* fsv(std._Vector_const_iterator_std__allocator_LayerModifier___* _This)
	{
		*(long*)_This += 24L;
		return _This;
	}

	internal static unsafe LayerModifier* fsw(std._Vector_const_iterator_std__allocator_LayerModifier___* _This)
	{
		return *(LayerModifier**)_This;
	}

	/// <summary>
	/// Begin for LayerModifier vectors goes through geu, and end in ftb copies the second word.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_LayerModifier___* fta(std.vector_LayerModifier___* _This, std._Vector_const_iterator_std__allocator_LayerModifier___* _Result)
	{
		*(LayerModifier**)_Result = geu(*(LayerModifier**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_LayerModifier___* ftb(std.vector_LayerModifier___* _This, std._Vector_const_iterator_std__allocator_LayerModifier___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ftc(std._Vector_const_iterator_std__allocator_ExportFontInfo___* _This, std._Vector_const_iterator_std__allocator_ExportFontInfo___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	/// <summary>
	/// Font info and font key iterators both step by 16 bytes.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontInfo___* ftd(std._Vector_const_iterator_std__allocator_ExportFontInfo___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportFontInfo* fte(std._Vector_const_iterator_std__allocator_ExportFontInfo___* _This)
	{
		return *(ExportFontInfo**)_This;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ftf(std._Vector_const_iterator_std__allocator_ExportFontKey___* _This, std._Vector_const_iterator_std__allocator_ExportFontKey___* _Right)
	{
		return (byte)(*(long*)_This == *(long*)_Right ? 1 : 0) != 0;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontKey___* ftg(std._Vector_const_iterator_std__allocator_ExportFontKey___* _This)
	{
		*(long*)_This += 16L;
		return _This;
	}

	internal static unsafe ExportFontKey* fth(std._Vector_const_iterator_std__allocator_ExportFontKey___* _This)
	{
		return *(ExportFontKey**)_This;
	}

	/// <summary>
	/// Begin and end for font vectors: ftl and fto go through geu, and ftm and ftp take the second
	/// word.
	/// </summary>
	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontInfo___* ftl(std.vector_ExportFontInfo___* _This, std._Vector_const_iterator_std__allocator_ExportFontInfo___* _Result)
	{
		*(ExportFontInfo**)_Result = geu(*(ExportFontInfo**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontInfo___* ftm(std.vector_ExportFontInfo___* _This, std._Vector_const_iterator_std__allocator_ExportFontInfo___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontKey___* fto(std.vector_ExportFontKey___* _This, std._Vector_const_iterator_std__allocator_ExportFontKey___* _Result)
	{
		*(ExportFontKey**)_Result = geu(*(ExportFontKey**)_This);
		return _Result;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontKey___* ftp(std.vector_ExportFontKey___* _This, std._Vector_const_iterator_std__allocator_ExportFontKey___* _Result)
	{
		*(long*)_Result = *((long*)_This + 1);
		return _Result;
	}

	/// <summary>
	/// Hands _Ptr to fwe; the _Al argument is not read.
	/// </summary>
	internal static unsafe void ftq(crs.ari* _Al, std.aqy* _Ptr)
	{
		fwe(_Ptr);
	}

	internal static unsafe double** ftr(double** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Hands _Ptr to glo. Neither _Al nor _Count is read, so the element count plays no part in
	/// this call.
	/// </summary>
	internal static unsafe void ftt(crs.ari* _Al, std.aqy* _Ptr, ulong _Count)
	{
		glo((void*)_Ptr);
	}

	/// <summary>
	/// Passes _Count and 16 to glp and returns the result as a std.aqy pointer; _Al is not read.
	/// </summary>
	internal static unsafe std.aqy* ftu(crs.ari* _Al, ulong _Count)
	{
		return (std.aqy*)glp(_Count, 16uL);
	}

	/// <summary>
	/// ftv, ftw and jbf reinterpret the same address as a different type. They work only because
	/// the code treats those views as starting at the object's first byte.
	/// </summary>
	internal static unsafe crs.ari* ftv(crs.aqx* _This)
	{
		return (crs.ari*)_This;
	}

	internal static unsafe std.aqy** ftw(crs.aqx* _This)
	{
		return (std.aqy**)_This;
	}

	/// <summary>
	/// Returns true when the object's first word is nonzero and false when it is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ftx(crs.aqx* _This)
	{
		int result;
		if (*(long*)_This == 0L)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// These constructors, fty through fuk, store the element address in the iterator's first word
	/// and return the iterator. That word is the one the equality, increment and dereference
	/// helpers read.
	/// </summary>
	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternInfo___* fty(std._Vector_iterator_std__allocator_ExportPatternInfo___* _This, ExportPatternInfo* _Ptr)
	{
		*(ExportPatternInfo**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_iterator_std__allocator_ExportPatternKey___* ftz(std._Vector_iterator_std__allocator_ExportPatternKey___* _This, ExportPatternKey* _Ptr)
	{
		*(ExportPatternKey**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* fua(std._Vector_const_iterator_std__allocator_ExportLineweightInfo___* _This, ExportLineweightInfo* _Ptr)
	{
		*(ExportLineweightInfo**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLineweightKey___* fub(std._Vector_const_iterator_std__allocator_ExportLineweightKey___* _This, ExportLineweightKey* _Ptr)
	{
		*(ExportLineweightKey**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* fuc(std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___* _This, ExportLinetypeInfo* _Ptr)
	{
		*(ExportLinetypeInfo**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* fud(std._Vector_const_iterator_std__allocator_ExportLinetypeKey___* _This, ExportLinetypeKey* _Ptr)
	{
		*(ExportLinetypeKey**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerInfo___* fue(std._Vector_const_iterator_std__allocator_ExportLayerInfo___* _This, ExportLayerInfo* _Ptr)
	{
		*(ExportLayerInfo**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportLayerKey___* fuf(std._Vector_const_iterator_std__allocator_ExportLayerKey___* _This, ExportLayerKey* _Ptr)
	{
		*(ExportLayerKey**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_LayerModifier___* fug(std._Vector_const_iterator_std__allocator_LayerModifier___* _This, LayerModifier* _Ptr)
	{
		*(LayerModifier**)_This = _Ptr;
		return _This;
	}

	/// <summary>
	/// Copies count elements of 24 bytes each with memmove, so the source and destination ranges
	/// may overlap. For example, count 4 moves 96 bytes. The bool argument is ignored.
	/// </summary>
	internal static unsafe void fuh(void* toObj, void* fromObj, ulong count, [MarshalAs(UnmanagedType.U1)] bool _)
	{
		memmove(toObj, fromObj, count * 24uL);
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontInfo___* fuj(std._Vector_const_iterator_std__allocator_ExportFontInfo___* _This, ExportFontInfo* _Ptr)
	{
		*(ExportFontInfo**)_This = _Ptr;
		return _This;
	}

	internal static unsafe std._Vector_const_iterator_std__allocator_ExportFontKey___* fuk(std._Vector_const_iterator_std__allocator_ExportFontKey___* _This, ExportFontKey* _Ptr)
	{
		*(ExportFontKey**)_This = _Ptr;
		return _This;
	}

	/// <summary>
	/// fum and fuo cast the incoming pointer to ProxyLink, pass it to gew and cast the result to
	/// the return type.
	/// </summary>
	internal static unsafe amo* fum(ake* managed)
	{
		return (amo*)gew((ProxyLink*)managed);
	}

	internal static unsafe amq* fuo(akd* managed)
	{
		return (amq*)gew((ProxyLink*)managed);
	}

	/// <summary>
	/// Same as ftq: forwards _Ptr to fwe and ignores the allocator argument.
	/// </summary>
	internal static unsafe void fup(crs.ari* _Al, std.aqy* _Ptr)
	{
		fwe(_Ptr);
	}

	internal static unsafe ARuntimeClass** fus(ARuntimeClass** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the address of the caller's ARuntimeClass* slot, not the pointer it holds, in the
	/// tuple's first word. The tuple therefore refers to the caller's variable, which must outlive
	/// it.
	/// </summary>
	internal static unsafe std.tuple_ARuntimeClass_ptr_ref___* fut(std.tuple_ARuntimeClass_ptr_ref___* _This, ARuntimeClass** _Val)
	{
		*(ARuntimeClass***)_This = _Val;
		return _This;
	}

	internal static unsafe std.tuple___* fuu(std.tuple___* _This)
	{
		return _This;
	}

	/// <summary>
	/// The map's own address is read as its tree value here and as its allocator in fvc, jbg and
	/// jbh.
	/// </summary>
	internal static unsafe std._Tree_val___* fvb(std.map_ARuntimeClass_ptr___* _This)
	{
		return (std._Tree_val___*)_This;
	}

	internal static unsafe allocator_map_node* fvc(std.map_ARuntimeClass_ptr___* _This)
	{
		return (allocator_map_node*)_This;
	}

	internal static unsafe std.aqy** jbf(crs.aqx* h)
	{
		return (std.aqy**)h;
	}

	/// <summary>
	/// Hands _Ptr to glo; _Al and _Count are not read.
	/// </summary>
	internal static unsafe void fve(crs.ari* _Al, void* _Ptr, ulong _Count)
	{
		glo(_Ptr);
	}

	/// <summary>
	/// Node allocation passes _Nodes and 16 to glp.
	/// </summary>
	internal static unsafe std.aqy* fvf(crs.ari* _Al, ulong _Nodes)
	{
		return (std.aqy*)glp(_Nodes, 16uL);
	}

	/// <summary>
	/// Treats the pair's address as the address of its first member, the ARuntimeClass* key slot.
	/// </summary>
	internal static unsafe ARuntimeClass** fvj(std.pair_ARuntimeClass_ptr___* _Val)
	{
		return (ARuntimeClass**)_Val;
	}

	internal static unsafe std.tuple_ARuntimeClass_ptr_ref___* fvk(std.tuple_ARuntimeClass_ptr_ref___* _This, ARuntimeClass** _Val)
	{
		*(ARuntimeClass***)_This = _Val;
		return _This;
	}

	internal static unsafe std.pair_ARuntimeClass_ptr___* fvl(std.pair_ARuntimeClass_ptr___* _Val)
	{
		return _Val;
	}

	internal static unsafe std.piecewise_construct_t* fvm(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tuple_ARuntimeClass_ptr_ref___* fvn(std.tuple_ARuntimeClass_ptr_ref___* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tuple___* fvo(std.tuple___* _This)
	{
		return _This;
	}

	/// <summary>
	/// Passes the allocator, target pair and all three construction arguments to fwh unchanged.
	/// </summary>
	internal static unsafe void fvp(allocator_map_node* _Al, std.pair_ARuntimeClass_ptr___* _Ptr, std.piecewise_construct_t* _Args_0, std.tuple_ARuntimeClass_ptr_ref___* _Args_1, std.tuple___* _Args_2)
	{
		fwh(_Al, _Ptr, _Args_0, _Args_1, _Args_2);
	}

	/// <summary>
	/// Copies one node pointer into another slot; fxn does the same.
	/// </summary>
	internal static unsafe void fvq(std._Tree_node___** _Obj, std._Tree_node___** _Other)
	{
		*_Obj = *_Other;
	}

	internal static unsafe std._Tree_node___** fvr(std._Tree_node___** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Tree_node___** fvs(std._Tree_node___** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange: writes the new node pointer into *_Val and returns the value it held before.
	/// _New_val is read as a node pointer even though it is typed void**.
	/// </summary>
	internal static unsafe std._Tree_node___* fvt(std._Tree_node___** _Val, void** _New_val)
	{
		std._Tree_node___* result = *_Val;
		*_Val = *(std._Tree_node___**)_New_val;
		return result;
	}

	/// <summary>
	/// Empty body, so calling it has no effect on the slot.
	/// </summary>
	internal static unsafe void fvu(std._Tree_node___** _Obj)
	{
	}

	/// <summary>
	/// Empty body; the pair at _Ptr is not touched. fwl is likewise empty.
	/// </summary>
	internal static unsafe void fvv(allocator_map_node* _Al, std.pair_ARuntimeClass_ptr___* _Ptr)
	{
	}

	internal static unsafe std._Tree_val___* fvw(std._Tree_val___* _Val)
	{
		return _Val;
	}

	internal static unsafe allocator_map_node* fvz(std._Tree_temp_node_alloc___* _This)
	{
		return (allocator_map_node*)_This;
	}

	internal static unsafe std._Tree_val___* jbg(std.map_ARuntimeClass_ptr___* _This)
	{
		return (std._Tree_val___*)_This;
	}

	/// <summary>
	/// The map's comparator is read at the map's own address, just as fwp reads it at the
	/// comparator pair's address.
	/// </summary>
	internal static unsafe std.less_ARuntimeClass_ptr___* fwc(std.map_ARuntimeClass_ptr___* _This)
	{
		return (std.less_ARuntimeClass_ptr___*)_This;
	}

	/// <summary>
	/// Orders keys by their addresses as unsigned 64-bit values. If the left key is at 16 and the
	/// right at 32, the result is true. Equal addresses give false both ways, so duplicates compare
	/// as equivalent.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fwf(std.less_ARuntimeClass_ptr___* _This, ARuntimeClass** _Left, ARuntimeClass** _Right)
	{
		return (byte)((ulong)(*_Left) < (ulong)(*_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Same as fut but selected by the _Exact_args_t tag, which is not read. It stores the address
	/// of the caller's pointer slot.
	/// </summary>
	internal static unsafe std.tuple_ARuntimeClass_ptr_ref___* fwg(std.tuple_ARuntimeClass_ptr_ref___* _This, std._Exact_args_t _, ARuntimeClass** _Val)
	{
		*(ARuntimeClass***)_This = _Val;
		return _This;
	}

	internal static unsafe std._Tree_node___** fwi(std._Tree_node___** _Val)
	{
		return _Val;
	}

	internal static unsafe std._Tree_node___** fwj(std._Tree_node___** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Assigns *_Val into *_Location and returns _Location; fxr does the same.
	/// </summary>
	internal static unsafe std._Tree_node___** fwk(std._Tree_node___** _Location, std._Tree_node___** _Val)
	{
		*_Location = *_Val;
		return _Location;
	}

	internal static unsafe void fwl(allocator_map_node* _Al, std.pair_ARuntimeClass_ptr___* _Ptr)
	{
	}

	internal static unsafe std._Tree_val___* fwm(std._Tree_val___* _Val)
	{
		return _Val;
	}

	internal static unsafe std.less_ARuntimeClass_ptr___* fwp(std._Tree_comparator_pair___* _This)
	{
		return (std.less_ARuntimeClass_ptr___*)_This;
	}

	/// <summary>
	/// Returns whatever fwz reports for the allocator.
	/// </summary>
	internal static unsafe uint fwq(allocator_map_node* _Al)
	{
		return fwz(_Al);
	}

	internal static unsafe allocator_map_node* jbh(std.map_ARuntimeClass_ptr___* _This)
	{
		return (allocator_map_node*)_This;
	}

	/// <summary>
	/// Stores the key-slot address in the temporary node's first word.
	/// </summary>
	internal static unsafe std._Tree_temp_node___* fwv(std._Tree_temp_node___* _This, ARuntimeClass** _Arg)
	{
		*(ARuntimeClass***)_This = _Arg;
		return _This;
	}

	internal static unsafe allocator_map_node* jbi(std._Tree_temp_node_alloc___* _This)
	{
		return (allocator_map_node*)_This;
	}

	/// <summary>
	/// Writes the result of fxj, called with the map as allocator, into the map's first word. That
	/// word is the head node pointer for the other tree helpers, so this must run before the tree
	/// is used.
	/// </summary>
	internal static unsafe void fxb(std.map_ARuntimeClass_ptr___* _This)
	{
		*(std._Tree_node___**)_This = fxj((allocator_map_node*)_This);
	}

	/// <summary>
	/// Reads back the slot address that fut, fvk or fwg stored in the tuple.
	/// </summary>
	internal static unsafe ARuntimeClass** fxe(std.tuple_ARuntimeClass_ptr_ref___* _Tuple)
	{
		return *(ARuntimeClass***)_Tuple;
	}

	internal static unsafe std.less_ARuntimeClass_ptr___* fxh(std.less_ARuntimeClass_ptr___* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Zero_then_variadic_args_t* fxi(std._Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tuple_ARuntimeClass_ptr_ref___* fxk(std.tuple_ARuntimeClass_ptr_ref___* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange with a typed new value: *_Val takes *_New_val and the old node pointer is returned.
	/// </summary>
	internal static unsafe std._Tree_node___* fxl(std._Tree_node___** _Val, std._Tree_node___** _New_val)
	{
		std._Tree_node___* result = *_Val;
		*_Val = *_New_val;
		return result;
	}

	internal static unsafe void fxn(std._Tree_node___** _Obj, std._Tree_node___** _Other)
	{
		*_Obj = *_Other;
	}

	internal static unsafe allocator_map_node* fxq(allocator_map_node* _This)
	{
		return _This;
	}

	internal static unsafe std._Tree_node___** fxr(std._Tree_node___** _Location, std._Tree_node___** _Val)
	{
		*_Location = *_Val;
		return _Location;
	}

	/// <summary>
	/// Returns uint.MaxValue, 4294967295.
	/// </summary>
	internal static uint fxs()
	{
		return uint.MaxValue;
	}

	internal static unsafe std.tuple___* fxt(std.tuple___* _This, std._Exact_args_t _)
	{
		return _This;
	}

	/// <summary>
	/// Returns the pointer to the smaller value, preferring _Left on a tie. Values 5 and 5 return
	/// _Left; _Left at 7 and _Right at 3 return _Right.
	/// </summary>
	internal static unsafe uint* fxu(uint* _Left, uint* _Right)
	{
		uint* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe bool* fxw(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Converts an item count to bytes at 8 per item and passes that size to fxy as both sizes. For
	/// example, count 5 gives 40 and 40.
	/// </summary>
	internal static unsafe void fxx(void* toObj, void* fromObj, ulong count)
	{
		ulong num = (ulong)((long)count * 8L);
		fxy(toObj, num, fromObj, num);
	}

	/// <summary>
	/// Forwards to gfe.
	/// </summary>
	internal static unsafe ARuntimeClass* GetBaseClass(ARuntimeClass* pClass)
	{
		return gfe(pClass);
	}

	internal static unsafe void fxz(ulong _0, void* _1)
	{
	}

	/// <summary>
	/// Placement forms: new ignores the size and returns _Where as is, and delete does nothing, so
	/// no memory is allocated or freed here.
	/// </summary>
	internal static unsafe void delete(void* _0, void* _1, i.__clr_placement_new_t _2)
	{
	}

	internal static unsafe void* @new(ulong _0, void* _Where, i.__clr_placement_new_t _2)
	{
		return _Where;
	}

	/// <summary>
	/// Always throws, carrying both the first failure and the one raised while handling it.
	/// </summary>
	internal static void fyb(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException(
			"A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
			innerException,
			nestedException);
	}

	/// <summary>
	/// Both fyc overloads always throw a ModuleLoadException with the given message; the second
	/// also attaches the inner exception.
	/// </summary>
	internal static void fyc(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void fyc(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Registers the handler with the module uninitializer; fyz uses this to register fze.
	/// </summary>
	internal static void fyd(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false when the stored reason value is 0 or 1, and true for every other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint dllmain_reason_value = __scrt_native_dllmain_reason;

		switch (dllmain_reason_value)
		{
		case 0:
		case 1:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Returns 0 on every call; the cookie is never read.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int fyh(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);

		return 0;
	}

	/// <summary>
	/// True in two cases: fyi() holds and ebs is clear, or fyj() holds, eby is clear and native
	/// startup is still uninitialized. Evaluation short-circuits, so fyj() is not called when the
	/// first case already holds.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fyk()
	{
		int result;
		if (fyi() && !ebs ||
			fyj() && !eby && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Reports the current value of ebq.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fyl()
	{
		return ebq;
	}

	/// <summary>
	/// fyn through fyt each reset one field: ebu and ebl to 0, ebw to false, and ebx, ebn, ebz and
	/// ebp to Progress.NotStarted. Resetting ebl to 0 lets fze run its unload body again.
	/// </summary>
	internal static void fyn()
	{
		ebu = 0;
	}

	internal static void fyo()
	{
		ebl = 0;
	}

	internal static void fyp()
	{
		ebw = false;
	}

	internal static void fyq()
	{
		ebx = b.Progress.NotStarted;
	}

	internal static void fyr()
	{
		ebn = b.Progress.NotStarted;
	}

	internal static void fys()
	{
		ebz = b.Progress.NotStarted;
	}

	internal static void fyt()
	{
		ebp = b.Progress.NotStarted;
	}

	/// <summary>
	/// The stage message is stored before fym runs. If fym throws and the failure reaches fzi's
	/// handler, the text it reports through fzj names this stage.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void fyv(b.LanguageSupport* _this)
	{
		fzk((gcroot_String*)_this, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		fym();
	}

	/// <summary>
	/// Sets the registration-stage message, then registers fze to run when the module is
	/// uninitialized.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void fyz(b.LanguageSupport* _this)
	{
		fzk((gcroot_String*)_this, "The C++ module failed to load during registration for the unload events.\n");
		fyd(new EventHandler(fze));
	}

	/// <summary>
	/// Runs _app_exit_callback; fze and fzf call this on every load-count decrement.
	/// </summary>
	[SecurityCritical]
	internal static void fzb()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback first and clears ebs. Only when ebv is set does it also run _cexit,
	/// return native startup to uninitialized and clear ebv, so the C runtime teardown happens at
	/// most once per set. It always clears eby and returns 0; the cookie is not read.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int fzc(void* cookie)
	{
		_exit_callback();

		ebs = false;
		if (ebv)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			ebv = false;
		}
		eby = false;

		return 0;
	}

	/// <summary>
	/// Unload handler that does its work at most once until fyo resets ebl.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void fze(object sender, EventArgs args)
	{
		// Proceeds only if ebu is nonzero and this call is the one that swaps ebl from 0 to 1. A
		// second call sees 1 and does nothing.
		if (ebu != 0 && Interlocked.Exchange(ref ebl, 1) == 0)
		{
			// ebt counts loads. Going from 2 to 1 runs only fzb, while going from 1 to 0 runs fzb
			// and then fzd.
			bool isFinalTermination = Interlocked.Decrement(ref ebt) == 0;

			fzb();

			if (isFinalTermination)
			{
				fzd();
			}
		}
	}

	/// <summary>
	/// Undoes the ebt increment from fzi after a load failure, using the same
	/// decrement-and-callback steps as fze but without the ebu and ebl gate.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void fzf(b.LanguageSupport* _this, Exception innerException)
	{
		try
		{
			bool isFinalTermination = Interlocked.Decrement(ref ebt) == 0;

			fzb();

			if (isFinalTermination)
			{
				fzd();
			}
		}
		catch (Exception ex)
		{
			// A failure during cleanup is combined with the original load failure and thrown
			// through fyb, so the caller never returns normally from this path.
			fyb(innerException, ex);
		}
	}

	/// <summary>
	/// Sets up the handle word of the object through AllocateNullHandle, which fzj, fzk and fzl
	/// later read. It must run before any of them.
	/// </summary>
	[SecurityCritical]
	internal static unsafe b.LanguageSupport* fzg(b.LanguageSupport* _this)
	{
		AllocateNullHandle((ava*)_this);
		return _this;
	}

	/// <summary>
	/// Releases the message handle through fzl.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void fzh(b.LanguageSupport* _this)
	{
		fzl((gcroot_String*)_this);
	}

	/// <summary>
	/// Load sequence: set the message, increment ebt, then run fza. On failure it undoes the count
	/// if needed and throws a ModuleLoadException carrying the current message.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void fzi(b.LanguageSupport* _this)
	{
		bool pinnedStringAllocated = false;

		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			fzk((gcroot_String*)_this, "The C++ module failed to load.\n");

			// The empty try with work in finally makes the increment and the flag update run in a
			// constrained region, so they are not separated by an interruption. The flag then
			// reflects exactly whether ebt was raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ebt);
				pinnedStringAllocated = true;
			}

			// fza runs only after the count is raised, so a failure inside it is balanced by fzf's
			// decrement.
			fza(_this);
		}
		catch (Exception ex)
		{
			// fzf runs only if ebt was raised; if the first fzk throws, the count is left as it
			// was. fyc always throws, so this handler never falls through.
			if (pinnedStringAllocated)
			{
				fzf(_this, ex);
			}
			fyc(fzj((gcroot_String*)_this), ex);
		}
	}

	/// <summary>
	/// Reads the handle value from the object's first word and returns its target as a string.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string fzj(gcroot_String* _this)
	{
		return (string)GCHandle.FromIntPtr(new IntPtr(*(long*)_this)).Target!;
	}

	/// <summary>
	/// Replaces the target of the existing handle; no new handle is created, so the handle word
	/// must already be set.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe gcroot_String* fzk(gcroot_String* _this, string value)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)_this));
		handle.Target = value;
		return _this;
	}

	/// <summary>
	/// Frees the handle and zeroes the word. After this, fzj and fzk on the same object would read
	/// a zero handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void fzl(gcroot_String* _this)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)_this));
		handle.Free();
		*(long*)_this = 0L;
	}
}
