/*
 * Supplies static helpers that play the part of native C++ library routines for managed code:
 * string, handle, COM, lock and unique-pointer operations, exception error codes and destructors,
 * and converters for the export-font proxies. Many helpers take a pointer to an object and read or
 * write its first pointer-sized field directly. Every character-buffer allocation helper ends in
 * AllocateBytes, and every character-buffer deallocation helper passes eyy a byte count rebuilt
 * from the same count or capacity, so allocation and release must be given matching sizes.
 * Ownership moves read the source pointer, clear the source, then store the pointer, which leaves
 * exactly one owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
    /// <summary>
    /// Clears the first pointer-sized field before calling eff, so eff starts from a null field
    /// rather than whatever bytes the caller's storage held. Returns self so construction can be
    /// chained.
    /// </summary>
    internal static unsafe AString* ConstructAString(AString* self, string pString)
    {
        *(nint*)self = 0;
        eff((ATL.da*)self, pString);
        return self;
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static unsafe void OperatorDelete(void* p)
    {
        delete(p);
    }

    internal static unsafe void* OperatorNew(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Placement form: it allocates nothing and hands back the caller's storage, so the object is
    /// built in memory the caller already owns. _Size is ignored.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Behaves the same as the two-argument placement form; the tag only selects this overload.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, c.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Maps a Win32 error code to an HRESULT. A positive code keeps its low 16 bits and gains the
    /// 0x80070000 prefix, so x = 5 gives 0x80070005. Zero stays 0, and a code whose top bit is
    /// already set (negative as an int) is returned unchanged.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        return (int)((int)x > 0 ? (x & 0xFFFF) | 0x80070000u : x);
    }

    /// <summary>
    /// Turns an HRESULT into a thrown exception without first checking for success. One value is
    /// routed to AfxThrowMemoryException; any other value, including 0, goes to
    /// AfxThrowOleException.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysFalse()
    {
        return false;
    }

    /// <summary>
    /// Does no work; the critical section is deleted only in CComCriticalSectionTerm.
    /// </summary>
    internal static unsafe void CComCriticalSectionDestruct(ATL.CComCriticalSection* self)
    {
    }

    /// <summary>
    /// Returns 0 on success. When gbe returns zero, the thread's last Win32 error is converted by
    /// the same rule as HRESULT_FROM_WIN32, so error 8 becomes 0x80070008.
    /// </summary>
    internal static unsafe int CComCriticalSectionInit(ATL.CComCriticalSection* self)
    {
        int result = 0;
        if (gbe((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
        {
            uint lastError = GetLastError();
            result = (int)((int)lastError > 0 ? (lastError & 0xFFFF) | 0x80070000u : lastError);
        }

        return result;
    }

    /// <summary>
    /// Deletes the Win32 critical section that occupies self and reports 0. Under the Win32 rules
    /// this is valid only after a successful CComCriticalSectionInit and once no thread is still
    /// inside the section.
    /// </summary>
    internal static unsafe int CComCriticalSectionTerm(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    /// <summary>
    /// Duplicates the BSTR held in the first field. A null BSTR yields null without allocating.
    /// Otherwise the copy is made by byte length, so embedded null characters and odd byte counts
    /// survive. The caller owns the returned string.
    /// </summary>
    internal static unsafe char* CComBSTRCopy(ATL.CComBSTR* self)
    {
        ulong value = (ulong)(*(nint*)self);
        if (value == 0L)
        {
            return null;
        }

        uint byteLength = SysStringByteLen(value);
        return SysAllocStringByteLen(*(nint*)self, byteLength);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CComBSTRIsNull(ATL.CComBSTR* self)
    {
        return (*(nint*)self == 0L) ? true : false;
    }

    /// <summary>
    /// Delegates to VariantCopy, which replaces the contents of self with a copy of pSrc and
    /// returns its HRESULT.
    /// </summary>
    internal static unsafe int CComVariantCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// Stores the manager pointer in the first field of the nil-string data; nothing else is done
    /// with pMgr.
    /// </summary>
    internal static unsafe void CNilStringDataSetManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
    {
        *(nint*)self = (nint)pMgr;
    }

    /// <summary>
    /// Copies the single 64-bit span value and returns self so assignments can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* CFileTimeSpanAssign(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    /// <summary>
    /// Reports 0 without doing any work.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// An assignment that copies nothing: self is returned unchanged whatever dcSrc holds.
    /// LhAssign, NtAssign and the allocator assignments below follow the same pattern.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* CDumpContextAssign(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }

    /// <summary>
    /// Move-assignment of a handle. The source is cleared after its value is read and before self
    /// is written, so only one CHandle holds the handle afterwards. Because the read comes first,
    /// assigning a handle to itself leaves it intact. Any handle self held before is overwritten
    /// without being closed.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* CHandleAssign(ATL.CHandle* self, ATL.CHandle* source)
    {
        void* handle = *(void**)source;
        *(nint*)source = 0;
        *(nint*)self = (nint)handle;
        return self;
    }

    /// <summary>
    /// Stores handle in self; a previous value in self is overwritten without being released.
    /// </summary>
    internal static unsafe void CHandleAttach(ATL.CHandle* self, void* handle)
    {
        *(nint*)self = (nint)handle;
    }

    /// <summary>
    /// Returns the handle and clears self, so self no longer holds it and the caller takes it over.
    /// </summary>
    internal static unsafe void* CHandleDetach(ATL.CHandle* self)
    {
        nint handle = *(nint*)self;
        *(nint*)self = 0;
        return (void*)handle;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* CAtlReleaseManagedClassFactoriesConstruct(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Registers eje as an exit-time callback through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterAtExitCleanup()
    {
        _atexit_m(&eje);
    }

    /// <summary>
    /// Reinterprets the manager as its interface pointer with no offset adjustment, so the
    /// interface must sit at offset 0.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* CAtlStringMgrAsInterface(ATL.CAtlStringMgr* self)
    {
        return (ATL.IAtlStringMgr*)self;
    }

    /// <summary>
    /// Runs ejm, the same step that InitializeStringManager performs, and then returns self.
    /// Constructing the initializer object is what triggers the step.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* CAtlStringMgrStaticInitializerConstruct(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        ejm();
        return self;
    }

    internal static unsafe void* CAtlStringMgrStaticInitializerToPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        return self;
    }

    /// <summary>
    /// Calls ejm directly, without an initializer object.
    /// </summary>
    internal static unsafe void InitializeStringManager()
    {
        ejm();
    }

    /// <summary>
    /// Forwards to __ExceptionPtrDestroy, which destroys the exception_ptr in place.
    /// </summary>
    internal static unsafe void ExceptionPtrDestroy(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }

    [SpecialName]
    internal static unsafe std.lh* LhAssign(std.lh* self, std.lh* other)
    {
        return self;
    }

    internal static unsafe void* DefaultAllocate(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// The container-base helpers here and the next two (orphan, swap, proxy allocation) are all
    /// empty.
    /// </summary>
    internal static unsafe void ContainerBaseOrphanAll(std._Container_base0* self)
    {
    }

    internal static unsafe void ContainerBaseSwap(std._Container_base0* self, std._Container_base0* other)
    {
    }

    internal static unsafe void ContainerBaseAllocProxy(std._Container_base0* self, std._Fake_allocator* allocator)
    {
    }

    /// <summary>
    /// Copies only the first pointer field of _Right into self.
    /// </summary>
    internal static unsafe std._Iterator_base12* IteratorBase12Assign(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *(nint*)self = *(nint*)_Right;
        return self;
    }

    /// <summary>
    /// Does nothing with its arguments and returns self; FakeProxyPtrRelease below is empty as
    /// well.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* FakeProxyPtrConstruct(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    internal static unsafe void FakeProxyPtrRelease(std._Fake_proxy_ptr_impl* self)
    {
    }

    /// <summary>
    /// Accepts any memory order value without checking it.
    /// </summary>
    internal static void _Check_memory_order(uint _Order)
    {
    }

    /// <summary>
    /// Copies the shared-state pointer from _Other into self. When that pointer is non-null, gbq is
    /// called on the state with 1 and relaxed ordering. An empty token (state 0) is copied without
    /// touching any shared state.
    /// </summary>
    [SpecialName]
    internal static unsafe std.stop_token* StopTokenCopyConstruct(std.stop_token* self, std.stop_token* _Other)
    {
        nint state = *(nint*)_Other;
        *(nint*)self = state;
        if (state != 0)
        {
            gbq((std.rq*)state, 1u, std.memory_order.relaxed);
        }

        return self;
    }

    /// <summary>
    /// Returns a pointer to the larger value, not a copy of it. On a tie _Left wins, so with both
    /// values equal to 7 the result is _Left.
    /// </summary>
    internal static unsafe ulong* MaxOf(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*(ulong*)_Left >= *(ulong*)_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    /// <summary>
    /// Copying does not carry the count across: the new object starts at 0 and other is ignored.
    /// </summary>
    [SpecialName]
    internal static unsafe ReferenceCount* ReferenceCountConstruct(ReferenceCount* self, ReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Follows the same rule as ReferenceCountConstruct: other is ignored and the count starts at
    /// 0.
    /// </summary>
    [SpecialName]
    internal static unsafe ThreadSafeReferenceCount* ThreadSafeReferenceCountConstruct(ThreadSafeReferenceCount* self, ThreadSafeReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    [SpecialName]
    internal static unsafe PrivateReferenceCount* PrivateReferenceCountConstruct(PrivateReferenceCount* self, PrivateReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Default construction also starts the count at 0.
    /// </summary>
    internal static unsafe ReferenceCount* ReferenceCountConstruct(ReferenceCount* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Starts the holder with a null first field.
    /// </summary>
    internal static unsafe ReferenceableClass.ProxyHolder* ProxyHolderConstruct(ReferenceableClass.ProxyHolder* self)
    {
        *(nint*)self = 0;
        return self;
    }

    /// <summary>
    /// Stores ptr as the object's first field; the tag argument only selects this overload.
    /// </summary>
    internal static unsafe void ProxyObjectConstruct(ProxyObject* self, bx tag, ReferenceableClass* ptr)
    {
        *(nint*)self = (nint)ptr;
    }

    internal static unsafe void FieldLocationDestruct(FieldLocation* self)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FieldLocationTrue(FieldLocation* self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FieldLocationFalse(FieldLocation* self)
    {
        return false;
    }

    /// <summary>
    /// Each GetError below returns a fixed Err for its exception type and ignores self. This type,
    /// CentralModelException and ServerModelCorruptedException all map to EXCEPTION_GENERAL.
    /// </summary>
    internal static unsafe Err RevitServerNativeExceptionGetError(RevitServerNativeException* self)
    {
        return Err.EXCEPTION_GENERAL;
    }

    /// <summary>
    /// Each Destruct below passes self, viewed as an ApplicationException, to gbt. The cast relies
    /// on each exception type starting with its ApplicationException part.
    /// </summary>
    internal static unsafe void RevitServerNativeExceptionDestruct(RevitServerNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerCommunicationNativeExceptionGetError(RevitServerCommunicationNativeException* self)
    {
        return Err.EXCEPTION_SERVER_COMMUNICATION;
    }

    internal static unsafe void RevitServerCommunicationNativeExceptionDestruct(RevitServerCommunicationNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void RevitServerInternalNativeExceptionDestruct(RevitServerInternalNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerLowDiskSpaceNativeExceptionGetError(RevitServerLowDiskSpaceNativeException* self)
    {
        return Err.EXCEPTION_SERVER_LOW_DISK_SPACE;
    }

    internal static unsafe void RevitServerLowDiskSpaceNativeExceptionDestruct(RevitServerLowDiskSpaceNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerUnauthorizedNativeExceptionGetError(RevitServerUnauthorizedNativeException* self)
    {
        return Err.EXCEPTION_SERVER_UNAUTHORIZED;
    }

    internal static unsafe void RevitServerUnauthorizedNativeExceptionDestruct(RevitServerUnauthorizedNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerUnauthenticatedUserNativeExceptionGetError(RevitServerUnauthenticatedUserNativeException* self)
    {
        return Err.EXCEPTION_SERVER_UNAUTHENTICATED_USER;
    }

    internal static unsafe void RevitServerUnauthenticatedUserNativeExceptionDestruct(RevitServerUnauthenticatedUserNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerCollaborationNotAvailableNativeExceptionGetError(RevitServerCollaborationNotAvailableNativeException* self)
    {
        return Err.EXCEPTION_SERVER_COLLABORATION_NOT_AVAILABLE;
    }

    internal static unsafe void RevitServerCollaborationNotAvailableNativeExceptionDestruct(RevitServerCollaborationNotAvailableNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerModelAlreadyExistsNativeExceptionGetError(RevitServerModelAlreadyExistsNativeException* self)
    {
        return Err.EXCEPTION_SERVER_MODEL_ALREADY_EXISTS;
    }

    internal static unsafe void RevitServerModelAlreadyExistsNativeExceptionDestruct(RevitServerModelAlreadyExistsNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err RevitServerModelNameBreaksConventionNativeExceptionGetError(RevitServerModelNameBreaksConventionNativeException* self)
    {
        return Err.EXCEPTION_SERVER_MODEL_NAME_BREAKS_CONVENTION;
    }

    internal static unsafe void RevitServerModelNameBreaksConventionNativeExceptionDestruct(RevitServerModelNameBreaksConventionNativeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelExceptionGetError(CentralModelException* self)
    {
        return Err.EXCEPTION_GENERAL;
    }

    internal static unsafe void CentralModelExceptionDestruct(CentralModelException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err ServerModelCorruptedExceptionGetError(ServerModelCorruptedException* self)
    {
        return Err.EXCEPTION_GENERAL;
    }

    internal static unsafe void ServerModelCorruptedExceptionDestruct(ServerModelCorruptedException* self)
    {
        gbt((ApplicationException*)self);
    }

    /// <summary>
    /// Returns EXCEPTION_COMMUNICATION, which is a different code from the
    /// EXCEPTION_SERVER_COMMUNICATION returned for the server communication exception.
    /// </summary>
    internal static unsafe Err CentralFileCommunicationExceptionGetError(CentralFileCommunicationException* self)
    {
        return Err.EXCEPTION_COMMUNICATION;
    }

    internal static unsafe void CentralFileCommunicationExceptionDestruct(CentralFileCommunicationException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelAccessDeniedExceptionGetError(CentralModelAccessDeniedException* self)
    {
        return Err.EXCEPTION_ACCESS_DENIED;
    }

    internal static unsafe void CentralModelAccessDeniedExceptionDestruct(CentralModelAccessDeniedException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelContentionExceptionGetError(CentralModelContentionException* self)
    {
        return Err.EXCEPTION_CONTENTION;
    }

    internal static unsafe void CentralModelIncompatibleRollbackExceptionDestruct(CentralModelIncompatibleRollbackException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelIncompatibleExceptionDestruct(CentralModelIncompatibleException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelIncompatibleRelinquishExceptionDestruct(CentralModelIncompatibleRelinquishException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelVersionArchivedExceptionDestruct(CentralModelVersionArchivedException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelVersionArchivedOnCheckoutElementsExceptionDestruct(CentralModelVersionArchivedOnCheckoutElementsException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelVersionArchivedOnCheckoutWorksetsExceptionDestruct(CentralModelVersionArchivedOnCheckoutWorksetsException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CheckoutElementsRequestTooLargeExceptionGetError(CheckoutElementsRequestTooLargeException* self)
    {
        return Err.EXCEPTION_CHECKOUT_ELEMENTS_REQUEST_TOO_LARGE;
    }

    internal static unsafe void CheckoutElementsRequestTooLargeExceptionDestruct(CheckoutElementsRequestTooLargeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelIncompatibleSTCWithoutSaveExceptionDestruct(CentralModelIncompatibleSTCWithoutSaveException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelIncompatibleOverwrittenExceptionGetError(CentralModelIncompatibleOverwrittenException* self)
    {
        return Err.EXCEPTION_INCOMPATIBLE_OVERWRITTEN;
    }

    internal static unsafe void CentralModelIncompatibleOverwrittenExceptionDestruct(CentralModelIncompatibleOverwrittenException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void CentralModelIncompatibleMergeExceptionDestruct(CentralModelIncompatibleMergeException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelIsOldVersionExceptionGetError(CentralModelIsOldVersionException* self)
    {
        return Err.EXCEPTION_CENTRAL_MODEL_OLD_VERSION;
    }

    internal static unsafe void CentralModelIsOldVersionExceptionDestruct(CentralModelIsOldVersionException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelMissingExceptionGetError(CentralModelMissingException* self)
    {
        return Err.EXCEPTION_CENTRAL_MODEL_MISSING;
    }

    internal static unsafe void CentralModelMissingExceptionDestruct(CentralModelMissingException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe void OutdatedDirectlyOpenedCentralExceptionDestruct(OutdatedDirectlyOpenedCentralException* self)
    {
        gbt((ApplicationException*)self);
    }

    internal static unsafe Err CentralModelHasNewVersionExceptionGetError(CentralModelHasNewVersionException* self)
    {
        return Err.EXCEPTION_CENTRAL_MODEL_HAS_NEW_VERSION;
    }

    internal static unsafe void CentralModelHasNewVersionExceptionDestruct(CentralModelHasNewVersionException* self)
    {
        gbt((ApplicationException*)self);
    }

    /// <summary>
    /// Returns the same code as the server model-already-exists exception, so a caller that
    /// inspects only Err cannot tell these two types apart.
    /// </summary>
    internal static unsafe Err CentralModelAlreadyExistsExceptionGetError(CentralModelAlreadyExistsException* self)
    {
        return Err.EXCEPTION_SERVER_MODEL_ALREADY_EXISTS;
    }

    internal static unsafe void CentralModelAlreadyExistsExceptionDestruct(CentralModelAlreadyExistsException* self)
    {
        gbt((ApplicationException*)self);
    }

    [SpecialName]
    internal static unsafe nt* NtAssign(nt* self, nt* other)
    {
        return self;
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work.
    /// Addition binds tighter than &amp;, so n = 13 with nAlign = 8 gives 20 &amp; ~7 = 16, and n =
    /// 16 stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return n + (int)nAlign - 1 & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Moves ownership: the pointer is read from _Right, _Right is cleared, and then self receives
    /// the pointer, leaving _Right empty.
    /// </summary>
    internal static unsafe std.pd* UniquePtrMoveConstruct(std.pd* self, std.nm* _Right)
    {
        nint concept = *(nint*)_Right;
        *(nint*)_Right = 0;
        *(nint*)self = concept;
        return self;
    }

    /// <summary>
    /// Starts the pointer empty; the second argument is not used.
    /// </summary>
    internal static unsafe std.nm* UniquePtrConstructNull(std.nm* self, void* unused)
    {
        *(nint*)self = 0;
        return self;
    }

    /// <summary>
    /// Hands destruction entirely to eva.
    /// </summary>
    internal static unsafe void PfDestruct(ATL.pf* self)
    {
        eva(self);
    }

    /// <summary>
    /// Reports a fixed size of 16 bytes whatever self holds; NsGetAlignment likewise reports a
    /// fixed 8.
    /// </summary>
    internal static unsafe ulong NsGetSize(ns* self)
    {
        return 16uL;
    }

    internal static unsafe ulong NsGetAlignment(ns* self)
    {
        return 8uL;
    }

    /// <summary>
    /// True when the stored pointer is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UniquePtrIsSet(std.pd* self)
    {
        return *(nint*)self != 0;
    }

    /// <summary>
    /// Returns the stored pointer without giving up ownership, unlike UniquePtrRelease.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* UniquePtrGet(std.pd* self)
    {
        return *(OnDetachedField.OnDetachedFieldConcept**)self;
    }

    /// <summary>
    /// These destructors, and the _Bxty ones further down, are empty.
    /// </summary>
    internal static unsafe void SgDestruct(std.sg* self)
    {
    }

    internal static unsafe void ShDestruct(std.sh* self)
    {
    }

    internal static unsafe void SiDestruct(std.si* self)
    {
    }

    internal static unsafe void QvDestruct(std.qv* self)
    {
    }

    /// <summary>
    /// On a tie _Left is returned, as in MaxOf, because the test is _Right &gt;= _Left. With 3 and
    /// 3 the result is _Left; with 5 and 2 it is _Right.
    /// </summary>
    internal static unsafe ulong* MinOf(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*(ulong*)_Right >= *(ulong*)_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    internal static unsafe std.us* ForwardUsArg(std.us* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the pointer read from value into self; the tag and _Val1 are not used.
    /// </summary>
    internal static unsafe std.ut* CompressedPairConstruct(std.ut* self, std._One_then_variadic_args_t tag, std.us* _Val1, OnDetachedField.OnDetachedFieldConcept** value)
    {
        *(nint*)self = *(nint*)value;
        return self;
    }

    /// <summary>
    /// Starts with a null first field.
    /// </summary>
    internal static unsafe std.uu* CompressedPairConstructEmpty(std.uu* self, std._Zero_then_variadic_args_t tag)
    {
        *(nint*)self = 0;
        return self;
    }

    internal static unsafe sbyte* ForwardChars(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Views the flags object as its underlying int through a pointer cast, without making a copy.
    /// </summary>
    internal static unsafe int* FlagsAsInt(std.vg* _Source)
    {
        return (int*)_Source;
    }

    internal static unsafe std.ug* ForwardUgArg(std.ug* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ol* ForwardOlArg(std.ol* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets self as its first member; the two share an address. UuAsUs does the same.
    /// </summary>
    internal static unsafe std.ur* UtAsUr(std.ut* self)
    {
        return (std.ur*)self;
    }

    internal static unsafe std.us* UuAsUs(std.uu* self)
    {
        return (std.us*)self;
    }

    /// <summary>
    /// Hands back the pointer and clears self, so the caller becomes its owner.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* UniquePtrRelease(std.nm* self)
    {
        OnDetachedField.OnDetachedFieldConcept* result = *(OnDetachedField.OnDetachedFieldConcept**)self;
        *(nint*)self = 0;
        return result;
    }

    /// <summary>
    /// The deleter shares self's address, so no separate deleter storage is read.
    /// </summary>
    internal static unsafe std.us* UniquePtrGetDeleter(std.nm* self)
    {
        return (std.us*)self;
    }

    internal static unsafe void ShBxtyDestruct(std.sh._Bxty* self)
    {
    }

    internal static unsafe void QvBxtyDestruct(std.qv._Bxty* self)
    {
    }

    internal static unsafe std.ol* OlConstructFrom(std.ol* self, std.ol* _Al)
    {
        return self;
    }

    /// <summary>
    /// Allocator accessors return self reinterpreted, because the allocator part lives at self's
    /// address.
    /// </summary>
    internal static unsafe std.ug* LiGetAllocator(std.li* self)
    {
        return (std.ug*)self;
    }

    internal static unsafe std.ol* BrGetAllocator(std.br* self)
    {
        return (std.ol*)self;
    }

    internal static unsafe std.ol* BrGetAllocatorConst(std.br* self)
    {
        return (std.ol*)self;
    }

    /// <summary>
    /// Maximum counts are fixed constants: long.MaxValue here and in UgMaxSize, long.MaxValue - 1
    /// in LiMaxSize, and ulong.MaxValue in OlMaxSize.
    /// </summary>
    internal static unsafe ulong BrMaxSize(std.br* self)
    {
        return 9223372036854775807uL;
    }

    [SpecialName]
    internal static unsafe std.ol* OlAssign(std.ol* self, std.ol* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.ux* UxAssign(std.ux* self, std.ux* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.uz* UzAssign(std.uz* self, std.uz* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.vb* VbAssign(std.vb* self, std.vb* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.ug* UgAssign(std.ug* self, std.ug* other)
    {
        return self;
    }

    internal static unsafe std.ur* UrConstruct(std.ur* self, std.us* other)
    {
        return self;
    }

    /// <summary>
    /// Allocates capacity + 1 bytes and restores *_Capacity before returning, so the caller sees
    /// its value unchanged. With capacity 15 the block is 16 bytes. DeallocateNarrowForCapacity
    /// must later receive the same 15 so that it frees 16 bytes. A zero capacity still allocates 1
    /// byte.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowForCapacity(std.ol* _Al, ulong* _Capacity)
    {
        ulong increased = *(ulong*)_Capacity + 1;
        *(ulong*)_Capacity = increased;
        void* result = AllocateBytes(*(ulong*)_Capacity);
        ulong restored = *(ulong*)_Capacity - 1;
        *(ulong*)_Capacity = restored;
        return (sbyte*)result;
    }

    /// <summary>
    /// Copies the pointer value itself, not the characters it points at.
    /// </summary>
    internal static unsafe void StoreNarrowPointer(sbyte** _Obj, sbyte** source)
    {
        *(nint*)_Obj = *(nint*)source;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept** ForwardConceptPointer(OnDetachedField.OnDetachedFieldConcept** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ug* MoveUgArg(std.ug* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows the narrow version's plan for wide characters: capacity 7 becomes 8 characters or 16
    /// bytes, and the capacity is then restored to 7. eku is called when the incremented count
    /// exceeds long.MaxValue, before count * 2 could pass the range of ulong.
    /// </summary>
    internal static unsafe char* AllocateWideForCapacity(std.ug* _Al, ulong* _Capacity)
    {
        ulong increased = *(ulong*)_Capacity + 1;
        *(ulong*)_Capacity = increased;
        ulong count = *(ulong*)_Capacity;
        if (count > 9223372036854775807L)
        {
            eku();
        }

        void* result = AllocateBytes(count * 2);
        ulong restored = *(ulong*)_Capacity - 1;
        *(ulong*)_Capacity = restored;
        return (char*)result;
    }

    internal static unsafe void StoreWidePointer(char** _Obj, char** source)
    {
        *(nint*)_Obj = *(nint*)source;
    }

    internal static unsafe char* ForwardWideChars(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.ol* MoveOlArg(std.ol* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the old pointer and stores the new one in its place. Nothing is freed, so the
    /// returned pointer is left to the caller.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ExchangeConceptPointer(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
    {
        OnDetachedField.OnDetachedFieldConcept* result = *_Val;
        *(nint*)_Val = *(nint*)_New_val;
        return result;
    }

    internal static long MaxDifference()
    {
        return long.MaxValue;
    }

    internal static unsafe std.sh* ForwardSh(std.sh* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructWidePointer(char** _Obj, char** source)
    {
        *(nint*)_Obj = *(nint*)source;
    }

    internal static unsafe std.qv* ForwardQv(std.qv* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructNarrowPointer(sbyte** _Obj, sbyte** source)
    {
        *(nint*)_Obj = *(nint*)source;
    }

    internal static unsafe std.ug* SgGetAllocator(std.sg* self)
    {
        return (std.ug*)self;
    }

    internal static unsafe void ShBxtyConstruct(std.sh._Bxty* self)
    {
    }

    internal static unsafe void ShConstruct(std.sh* self)
    {
    }

    internal static unsafe std.ug* UgConstructFrom(std.ug* self, std.ug* _Al)
    {
        return self;
    }

    internal static unsafe std.ol* SiGetAllocator(std.si* self)
    {
        return (std.ol*)self;
    }

    internal static unsafe std.ol* SiGetAllocatorConst(std.si* self)
    {
        return (std.ol*)self;
    }

    internal static unsafe void QvBxtyConstruct(std.qv._Bxty* self)
    {
    }

    internal static unsafe void QvConstruct(std.qv* self)
    {
    }

    internal static unsafe ulong OlMaxSize(std.ol* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.ug* LiGetAllocatorConst(std.li* self)
    {
        return (std.ug*)self;
    }

    internal static unsafe void LiSwap(std.li* self, std.li* _Right)
    {
    }

    internal static unsafe ulong LiMaxSize(std.li* self)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Frees (capacity + 1) * 2 bytes, the size AllocateWideForCapacity requested for the same
    /// capacity; capacity 7 frees 16 bytes.
    /// </summary>
    internal static unsafe void DeallocateWideForCapacity(std.ug* _Al, char* _Old_ptr, ulong _Capacity)
    {
        eyy(_Old_ptr, (_Capacity + 1) * 2);
    }

    internal static unsafe void BrSwap(std.br* self, std.br* _Right)
    {
    }

    /// <summary>
    /// Frees capacity + 1 bytes, matching AllocateNarrowForCapacity for the same capacity.
    /// </summary>
    internal static unsafe void DeallocateNarrowForCapacity(std.ol* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        eyy(_Old_ptr, _Capacity + 1);
    }

    internal static unsafe void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte** ForwardNarrowPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates *_Count bytes, one per narrow character. No overflow check is needed because
    /// nothing is multiplied.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrow(std.ol* _Al, ulong* _Count)
    {
        return (sbyte*)AllocateBytes(*(ulong*)_Count);
    }

    internal static unsafe sbyte** MoveNarrowPointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** AddressOfNarrowPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** ConstructNarrowPointerAt(sbyte** _Location, sbyte** source)
    {
        *(nint*)_Location = *(nint*)source;
        return _Location;
    }

    /// <summary>
    /// Checks the count before doubling it into bytes; a count above long.MaxValue goes to eku
    /// first.
    /// </summary>
    internal static unsafe char* AllocateWide(std.ug* _Al, ulong* _Count)
    {
        ulong count = *(ulong*)_Count;
        if (count > 9223372036854775807L)
        {
            eku();
        }

        return (char*)AllocateBytes(count * 2);
    }

    internal static unsafe char** MoveWidePointer(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** ForwardWidePointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ConstructWidePointerAt(char** _Location, char** source)
    {
        *(nint*)_Location = *(nint*)source;
        return _Location;
    }

    internal static unsafe char** AddressOfWidePointer(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the pointer into _Location and returns _Location so it can be used straight away.
    /// </summary>
    internal static unsafe char** PlaceWidePointerAt(char** _Location, char** source)
    {
        *(nint*)_Location = *(nint*)source;
        return _Location;
    }

    internal static unsafe sbyte** PlaceNarrowPointerAt(sbyte** _Location, sbyte** source)
    {
        *(nint*)_Location = *(nint*)source;
        return _Location;
    }

    /// <summary>
    /// Pointer elements need no teardown, so this helper and the narrow one are empty.
    /// </summary>
    internal static unsafe void DestroyWidePointer(char** _Obj)
    {
    }

    internal static unsafe void DestroyNarrowPointer(sbyte** _Obj)
    {
    }

    internal static unsafe std.ug* SgGetAllocatorConst(std.sg* self)
    {
        return (std.ug*)self;
    }

    internal static unsafe ulong UgMaxSize(std.ug* allocator)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe void CopyNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void CopyWideChar(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Frees _Count * 2 bytes, so _Count must equal the count used at allocation.
    /// </summary>
    internal static unsafe void DeallocateWide(std.ug* self, char* _Ptr, ulong _Count)
    {
        eyy(_Ptr, _Count * 2);
    }

    internal static unsafe void DeallocateNarrow(std.ol* self, sbyte* _Ptr, ulong _Count)
    {
        eyy(_Ptr, _Count);
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        if (_Bytes == 0L)
        {
            return null;
        }

        if (_Bytes >= 4096)
        {
            return ezl(_Bytes);
        }

        return @new(_Bytes);
    }

    /// <summary>
    /// Applies the same overflow guard as WideByteCount, then converts characters to bytes, so 10
    /// characters request 20 bytes.
    /// </summary>
    internal static unsafe char* AllocateWideCount(std.ug* self, ulong _Count)
    {
        if (_Count > 9223372036854775807L)
        {
            eku();
        }

        return (char*)AllocateBytes(_Count * 2);
    }

    internal static unsafe sbyte* AllocateNarrowCount(std.ol* self, ulong _Count)
    {
        return (sbyte*)AllocateBytes(_Count);
    }

    /// <summary>
    /// Converts a wide-character count to bytes. eku is called first when the count exceeds
    /// long.MaxValue, which keeps the doubling within ulong.
    /// </summary>
    internal static ulong WideByteCount(ulong _Count)
    {
        if (_Count > 9223372036854775807L)
        {
            eku();
        }

        return _Count * 2;
    }

    /// <summary>
    /// Returns the count unchanged, at one byte per narrow character.
    /// </summary>
    internal static ulong NarrowByteCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Deleting destructor. gln runs first in every case, and bit 1 of flags asks for the memory to
    /// be released as well. With bit 1 set, bit 4 chooses between gbz (bit clear) and a sized
    /// delete of 16 bytes (bit set). So flags 0 only destroys, 1 destroys and calls gbz, and 5
    /// destroys and calls delete.
    /// </summary>
    internal static unsafe void* ExportFontKeyDeletingDestructor(ExportFontKey* self, uint flags)
    {
        gln(self);
        if ((flags & 1) != 0)
        {
            if ((4u & flags) == 0)
            {
                gbz(self);
            }
            else
            {
                delete(self, 16uL);
            }
        }

        return self;
    }

    /// <summary>
    /// Uses the same flag handling as the ExportFontKey destructor, with glm for teardown and gcc
    /// or a 16-byte delete for release.
    /// </summary>
    internal static unsafe void* ExportFontInfoDeletingDestructor(ExportFontInfo* self, uint flags)
    {
        glm(self);
        if ((flags & 1) != 0)
        {
            if ((4u & flags) == 0)
            {
                gcc(self);
            }
            else
            {
                delete(self, 16uL);
            }
        }

        return self;
    }

    /// <summary>
    /// Stores nativeObj as the first field of a stack holder and passes the holder's address to
    /// ezr, which writes the result into managedObj.
    /// </summary>
    internal static unsafe void ExportFontInfoNativeToManaged(ExportFontInfo* nativeObj, ref ExportFontInfoProxy managedObj)
    {
        aka holder;
        *(ExportFontInfo**)&holder = nativeObj;
        ezr(&holder, ref managedObj);
    }

    /// <summary>
    /// Resolution order: a non-null proxy yields its native pointer. A null proxy with no convParam
    /// returns without writing *nativeObj, so the caller's prior value stays. The AllowNull option
    /// writes null. Any other option throws ArgumentNullExceptionProxy carrying convParam's
    /// ArgName.
    /// </summary>
    internal static unsafe void ExportFontInfoManagedToNative(ExportFontInfoProxy managedObj, ExportFontInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsExportFontInfo();
            return;
        }

        if (convParam is null)
        {
            return;
        }

        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }

        string functionName = "APIExportFontInfoProxyTypeConverter::ManagedToNative";
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportFontInfoProxyTypeConverter.h", 72, functionName), convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Rejects owned == false with InternalExceptionProxy, so every proxy built here owns its
    /// native object; the message gives the reason that the class is not referenceable.
    /// </summary>
    internal static unsafe object ExportFontInfoProxy_ExportFontInfo_Creator(ExportFontInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
        {
            string exceptionMessage = "owned should be true for the Creator of class ExportFontInfoProxy, the class is not referenceable.";
            throw new InternalExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportFontInfoProxyTypeConverter.cpp", 13, "ExportFontInfoProxy_ExportFontInfo_Creator"), exceptionMessage);
        }

        return new ExportFontInfoProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Frees the managed handle stored in the holder.
    /// </summary>
    internal static unsafe void ExportFontKeyHolderDestruct(APIUnmanagedBoxes.akc* self)
    {
        FreeManagedHandle((ams*)self);
    }

    /// <summary>
    /// Initializes self's handle from other's through InitializeManagedHandle instead of copying
    /// raw bits.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.akc* ExportFontKeyHolderCopyConstruct(APIUnmanagedBoxes.akc* self, APIUnmanagedBoxes.akc* other)
    {
        InitializeManagedHandle((ams*)self, (ams*)other);
        return self;
    }

    /// <summary>
    /// Uses the same holder pattern as ExportFontInfoNativeToManaged, with ezy filling managedObj.
    /// </summary>
    internal static unsafe void ExportFontKeyNativeToManaged(ExportFontKey* nativeObj, ref ExportFontKeyProxy managedObj)
    {
        ajz holder;
        *(ExportFontKey**)&holder = nativeObj;
        ezy(&holder, ref managedObj);
    }

    /// <summary>
    /// Follows the same resolution order as ExportFontInfoManagedToNative: proxy pointer, untouched
    /// output, null, or exception.
    /// </summary>
    internal static unsafe void ExportFontKeyManagedToNative(ExportFontKeyProxy managedObj, ExportFontKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsExportFontKey();
            return;
        }

        if (convParam is null)
        {
            return;
        }

        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *nativeObj = null;
            return;
        }

        string functionName = "APIExportFontKeyProxyTypeConverter::ManagedToNative";
        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportFontKeyProxyTypeConverter.h", 72, functionName), convParam.ArgName, convParam.ToString());
    }

    internal static unsafe object ExportFontKeyProxy_ExportFontKey_Creator(ExportFontKey* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
        {
            string exceptionMessage = "owned should be true for the Creator of class ExportFontKeyProxy, the class is not referenceable.";
            throw new InternalExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportFontKeyProxyTypeConverter.cpp", 13, "ExportFontKeyProxy_ExportFontKey_Creator"), exceptionMessage);
        }

        return new ExportFontKeyProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds a managed string from the character pointer that gli returns. The string constructor
    /// copies up to the first null character, so afterwards the managed copy does not depend on
    /// nativeObj.
    /// </summary>
    internal static unsafe void AStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(gli(nativeObj));
    }

    /// <summary>
    /// Stores the section pointer before entering it, so CriticalBlockDestruct leaves the same
    /// section. Construction blocks until the section is acquired. Each construct must be paired
    /// with exactly one destruct on the same thread.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* CriticalBlockConstruct(DiscardedObjectsHospice.CriticalBlock* self, _RTL_CRITICAL_SECTION* cs)
    {
        *(nint*)self = (nint)cs;
        EnterCriticalSection(cs);
        return self;
    }

    internal static unsafe void CriticalBlockDestruct(DiscardedObjectsHospice.CriticalBlock* self)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
    }

    internal static unsafe void IgnorePointer(void* pointer)
    {
    }

    /// <summary>
    /// Reads the wrapped 64-bit value from the first eight bytes of self.
    /// </summary>
    internal static unsafe long Int64WrapperGetValue(Int64Wrapper* self)
    {
        return *(long*)self;
    }

    /// <summary>
    /// Only bit 1 of flags matters here. gcj runs, and then the 32-byte object is freed with a
    /// sized delete when the bit is set. Unlike the other deleting destructors, there is no bit-4
    /// branch.
    /// </summary>
    internal static unsafe void* ExportFontTableIteratorDeletingDestructor(ExportFontTableIterator* self, uint flags)
    {
        gcj(self);
        if ((flags & 1) != 0)
        {
            delete(self, 32uL);
        }

        return self;
    }

    /// <summary>
    /// Follows the same pattern, with gkr for teardown and gcg or a 64-byte delete for release.
    /// </summary>
    internal static unsafe void* ExportFontTableDeletingDestructor(ExportFontTable* self, uint flags)
    {
        gkr(self);
        if ((flags & 1) != 0)
        {
            if ((4u & flags) == 0)
            {
                gcg(self);
            }
            else
            {
                delete(self, 64uL);
            }
        }

        return self;
    }

    /// <summary>
    /// Unlike the font key and font info creators, this passes owned through without checking it,
    /// so a non-owning table proxy can be built.
    /// </summary>
    internal static unsafe object ExportFontTableProxy_ExportFontTable_Creator(ExportFontTable* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ExportFontTableProxy(pNativeObj, owned);
    }
}
