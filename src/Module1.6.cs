using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using b = CrtImplementationDetails;

internal partial class Module1
{
    // Native to managed: the holder's object moves to a new owning proxy and the holder is
    // zeroed, so only the proxy releases it; an empty holder gives null.

    internal static unsafe void ezr(aka* nativeObj, ref ExportFontInfoProxy managedObj)
    {
        ExportFontInfo* ptr = *(ExportFontInfo**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportFontInfoProxy(ptr, true);
    }

    internal static unsafe void ezy(ajz* nativeObj, ref ExportFontKeyProxy managedObj)
    {
        ExportFontKey* ptr = *(ExportFontKey**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportFontKeyProxy(ptr, true);
    }

    internal static unsafe void fby(akv* nativeObj, ref ExportLinetypeInfoProxy managedObj)
    {
        ExportLinetypeInfo* ptr = *(ExportLinetypeInfo**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportLinetypeInfoProxy(ptr, true);
    }

    internal static unsafe void fcd(aku* nativeObj, ref ExportLinetypeKeyProxy managedObj)
    {
        ExportLinetypeKey* ptr = *(ExportLinetypeKey**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportLinetypeKeyProxy(ptr, true);
    }

    internal static unsafe void fcv(ala* nativeObj, ref ExportLineweightInfoProxy managedObj)
    {
        ExportLineweightInfo* ptr = *(ExportLineweightInfo**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportLineweightInfoProxy(ptr, true);
    }

    internal static unsafe void fda(akz* nativeObj, ref ExportLineweightKeyProxy managedObj)
    {
        ExportLineweightKey* ptr = *(ExportLineweightKey**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportLineweightKeyProxy(ptr, true);
    }

    internal static unsafe void fds(alf* nativeObj, ref ExportPatternInfoProxy managedObj)
    {
        ExportPatternInfo* ptr = *(ExportPatternInfo**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportPatternInfoProxy(ptr, true);
    }

    internal static unsafe void fdx(ale* nativeObj, ref ExportPatternKeyProxy managedObj)
    {
        ExportPatternKey* ptr = *(ExportPatternKey**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new ExportPatternKeyProxy(ptr, true);
    }

    internal static unsafe void fbg(akm* nativeObj, ref LayerModifierProxy managedObj)
    {
        LayerModifier* ptr = *(LayerModifier**)nativeObj;
        *(long*)nativeObj = 0L;
        managedObj = ptr == null ? null : new LayerModifierProxy(ptr, true);
    }

    // Iterators: the proxy owns the iterator it wraps; a null iterator gives null.

    internal static unsafe void fad(ExportFontTableIterator* nativeObj, ref ExportFontTableIteratorProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ExportFontTableIteratorProxy(nativeObj, true);
    }

    internal static unsafe void fbe(ExportLayerTableIterator* nativeObj, ref ExportLayerTableIteratorProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ExportLayerTableIteratorProxy(nativeObj, true);
    }

    internal static unsafe void fci(ExportLinetypeTableIterator* nativeObj, ref ExportLinetypeTableIteratorProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ExportLinetypeTableIteratorProxy(nativeObj, true);
    }

    internal static unsafe void fdf(ExportLineweightTableIterator* nativeObj, ref ExportLineweightTableIteratorProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ExportLineweightTableIteratorProxy(nativeObj, true);
    }

    internal static unsafe void fec(ExportPatternTableIterator* nativeObj, ref ExportPatternTableIteratorProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ExportPatternTableIteratorProxy(nativeObj, true);
    }

    /// <summary>
    /// The host keeps options handed over as a plain pointer, so the proxy only refers to them.
    /// </summary>
    internal static unsafe void fen(ImportIFCOptions* nativeObj, ref ImportIFCOptionsProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ImportIFCOptionsProxy(nativeObj, false);
    }

    /// <summary>
    /// A string goes into the AString. A null string follows the proxy converters' rules: with no
    /// parameter the AString is left as it was, AllowNull makes it empty, anything else throws.
    /// </summary>
    internal static unsafe void fag(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            ConstructAString(nativeObj, managedObj);
            return;
        }

        if (convParam is null)
        {
            return;
        }

        if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
        {
            *(nint*)nativeObj = 0;
            return;
        }

        throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.6.cs", 137, "fag"), convParam.ArgName, convParam.ToString());
    }

    /// <summary>
    /// Walks a native vector from its first element to its last with the element's iterator
    /// helpers, converting a copy of each element, and returns the proxies in order. The vector
    /// keeps its elements; each proxy owns its copy.
    /// </summary>
    private static unsafe IList<TProxy> VectorToList<TVector, TIterator, TElement, TProxy>(
        TVector* vector,
        delegate*<TVector*, TIterator*, TIterator*> begin,
        delegate*<TVector*, TIterator*, TIterator*> end,
        delegate*<TIterator*, TIterator*, bool> equal,
        delegate*<TIterator*, TIterator*> next,
        delegate*<TIterator*, TElement*> element,
        delegate*<TElement*, ref TProxy, _api_proxytype_tag_refclass, void> convert)
        where TVector : unmanaged
        where TIterator : unmanaged
        where TElement : unmanaged
    {
        var list = new List<TProxy>();
        TIterator it, last;
        begin(vector, &it);
        end(vector, &last);
        for (; !equal(&it, &last); next(&it))
        {
            TProxy item = default;
            var copy = (TElement*)@new((ulong)sizeof(TElement));
            *copy = *element(&it);
            convert(copy, ref item, default);
            list.Add(item);
        }

        return list;
    }

    internal static unsafe void fky(akh* nativeObj, ref IList<ExportFontKeyProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportFontKey___, std._Vector_const_iterator_std__allocator_ExportFontKey___, ExportFontKey, ExportFontKeyProxy>(
            (std.vector_ExportFontKey___*)nativeObj, &fto, &ftp, &ftf, &ftg, &fth, &fky);
    }

    internal static unsafe void fkz(aki* nativeObj, ref IList<ExportFontInfoProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportFontInfo___, std._Vector_const_iterator_std__allocator_ExportFontInfo___, ExportFontInfo, ExportFontInfoProxy>(
            (std.vector_ExportFontInfo___*)nativeObj, &ftl, &ftm, &ftc, &ftd, &fte, &fkz);
    }

    internal static unsafe void flh(akr* nativeObj, ref IList<LayerModifierProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_LayerModifier___, std._Vector_const_iterator_std__allocator_LayerModifier___, LayerModifier, LayerModifierProxy>(
            (std.vector_LayerModifier___*)nativeObj, &fta, &ftb, &fsu, &fsv, &fsw, &flh);
    }

    internal static unsafe void fll(aks* nativeObj, ref IList<ExportLayerKeyProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLayerKey___, std._Vector_const_iterator_std__allocator_ExportLayerKey___, ExportLayerKey, ExportLayerKeyProxy>(
            (std.vector_ExportLayerKey___*)nativeObj, &fss, &fst, &fsl, &fsm, &fsn, &fll);
    }

    internal static unsafe void flm(akt* nativeObj, ref IList<ExportLayerInfoProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLayerInfo___, std._Vector_const_iterator_std__allocator_ExportLayerInfo___, ExportLayerInfo, ExportLayerInfoProxy>(
            (std.vector_ExportLayerInfo___*)nativeObj, &fsp, &fsq, &fsi, &fsj, &fsk, &flm);
    }

    internal static unsafe void fls(akx* nativeObj, ref IList<ExportLinetypeKeyProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLinetypeKey___, std._Vector_const_iterator_std__allocator_ExportLinetypeKey___, ExportLinetypeKey, ExportLinetypeKeyProxy>(
            (std.vector_ExportLinetypeKey___*)nativeObj, &fsg, &fsh, &frz, &fsa, &fsb, &fls);
    }

    internal static unsafe void flt(aky* nativeObj, ref IList<ExportLinetypeInfoProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLinetypeInfo___, std._Vector_const_iterator_std__allocator_ExportLinetypeInfo___, ExportLinetypeInfo, ExportLinetypeInfoProxy>(
            (std.vector_ExportLinetypeInfo___*)nativeObj, &fsd, &fse, &frw, &frx, &fry, &flt);
    }

    internal static unsafe void fly(alc* nativeObj, ref IList<ExportLineweightKeyProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLineweightKey___, std._Vector_const_iterator_std__allocator_ExportLineweightKey___, ExportLineweightKey, ExportLineweightKeyProxy>(
            (std.vector_ExportLineweightKey___*)nativeObj, &fru, &frv, &frn, &fro, &frp, &fly);
    }

    internal static unsafe void flz(ald* nativeObj, ref IList<ExportLineweightInfoProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportLineweightInfo___, std._Vector_const_iterator_std__allocator_ExportLineweightInfo___, ExportLineweightInfo, ExportLineweightInfoProxy>(
            (std.vector_ExportLineweightInfo___*)nativeObj, &frr, &frs, &frk, &frl, &frm, &flz);
    }

    internal static unsafe void fmg(alh* nativeObj, ref IList<ExportPatternKeyProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportPatternKey___, std._Vector_iterator_std__allocator_ExportPatternKey___, ExportPatternKey, ExportPatternKeyProxy>(
            (std.vector_ExportPatternKey___*)nativeObj, &fri, &frj, &frb, &frc, &frd, &fmg);
    }

    internal static unsafe void fmh(ali* nativeObj, ref IList<ExportPatternInfoProxy> managedObj, _api_proxytype_tag_arr tag)
    {
        managedObj = VectorToList<std.vector_ExportPatternInfo___, std._Vector_iterator_std__allocator_ExportPatternInfo___, ExportPatternInfo, ExportPatternInfoProxy>(
            (std.vector_ExportPatternInfo___*)nativeObj, &frf, &frg, &fqy, &fqz, &fra, &fmh);
    }

    /// <summary>
    /// Builds the native vector from the proxies: each modifier is copied into its element in
    /// order. A null proxy goes through fbh's rules and leaves its element zeroed when allowed.
    /// </summary>
    internal static unsafe void flg(ref IList<LayerModifierProxy> managedObj, akr* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr tag)
    {
        int count = managedObj.Count;
        var first = (LayerModifier*)AllocateBytes((ulong)count * 24uL);
        for (int k = 0; k < count; k++)
        {
            LayerModifier* item = null;
            fbh(managedObj[k], &item, convParam);
            if (item != null)
            {
                fuh(first + k, item, 1uL, false);
            }
        }

        var words = (LayerModifier**)nativeObj;
        words[0] = first;
        words[1] = first + count;
        words[2] = first + count;
    }

    // Module load and unload state.
    internal static int ebl;                       // set once the unload work has been taken
    internal static int ebt;                       // loads still to be unloaded
    internal static int ebu;                       // nonzero once the load completed
    internal static bool ebq;                      // the default domain was entered
    internal static bool ebs;                      // per-process state is set up
    internal static bool ebv;                      // native state was set up from here
    internal static bool ebw;                      // this is the default domain
    internal static bool eby;                      // native state is set up
    internal static b.Progress ebn;                // default-domain stage
    internal static b.Progress ebp;                // native stage
    internal static b.Progress ebx;                // per-process stage
    internal static b.Progress ebz;                // per-appdomain stage
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    // Exit lists: encoded begin and end pointers of blocks of encoded function pointers, and
    // their capacity in entries.
    internal static unsafe delegate*<void>* edv;
    internal static unsafe delegate*<void>* edz;
    internal static ulong edw;
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    internal static ulong __exit_list_size_app_domain;

    // The lock guarding the exit lists: a GC handle to the lock object, and its reference count.
    internal static unsafe void* edx;
    internal static int edy;

    /// <summary>
    /// The module's start, as a mixed module's constructor runs it: the load state holds the
    /// message of the stage being run, and is released whatever the outcome.
    /// </summary>
    [ModuleInitializer]
    internal static unsafe void ModuleConstructor()
    {
        b.LanguageSupport languageSupport;
        fzg(&languageSupport);
        try
        {
            fzi(&languageSupport);
        }
        finally
        {
            fzh(&languageSupport);
        }
    }

    /// <summary>
    /// Runs the load stages, each under its own message (default domain, native state, the
    /// per-process exit list and the string manager, the appdomain exit list), then enables the
    /// unload work.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void fza(b.LanguageSupport* _this)
    {
        ebn = b.Progress.Started;
        fyv(_this);
        ebn = b.Progress.Finished;

        fzk((gcroot_String*)_this, "The C++ module failed to load during native initialization.\n");
        ebp = b.Progress.Started;
        if (fyj() && !eby)
        {
            // The module has no native initializers to run between the two states.
            __scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            ebv = true;
            eby = true;
        }
        ebp = b.Progress.Finished;

        fzk((gcroot_String*)_this, "The C++ module failed to load during process initialization.\n");
        ebx = b.Progress.Started;
        _initatexit_m();
        ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer stringManagerInitializer;
        CAtlStringMgrStaticInitializerConstruct(&stringManagerInitializer);
        RegisterAtExitCleanup();
        ebs = true;
        ebx = b.Progress.Finished;

        fzk((gcroot_String*)_this, "The C++ module failed to load during appdomain initialization.\n");
        ebz = b.Progress.Started;
        _initatexit_app_domain();
        ebz = b.Progress.Finished;

        ebu = 1;
        fyz(_this);
    }

    /// <summary>
    /// Enters the default domain, so the final unload tears it down.
    /// </summary>
    [SecuritySafeCritical]
    internal static void fym()
    {
        ebw = AppDomain.CurrentDomain.IsDefaultAppDomain();
        ebq = true;
    }

    /// <summary>
    /// The module has per-process work: its exit list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fyi()
    {
        return true;
    }

    /// <summary>
    /// The module has a native part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fyj()
    {
        return true;
    }

    /// <summary>
    /// Final teardown, run by the last unload: the default domain's when it was entered.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void fzd()
    {
        if (fyl())
        {
            fzc(null);
        }
    }

    [SecurityCritical]
    internal static unsafe void fzp(object value)
    {
        edx = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    [SecurityCritical]
    internal static object fzq()
    {
        var handle = GetLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    [SecurityCritical]
    internal static unsafe void fzr()
    {
        var handle = GetLockHandle();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            edx = null;
        }
    }

    /// <summary>
    /// Appends an encoded function to the exit list _initatexit_m made, doubling the block when
    /// it is full. Returns 0, or -1 when there is no list.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        int result = -1;
        if (EnterLockIfInitialized())
        {
            try
            {
                var begin = (delegate*<void>*)DecodePointer(edv);
                var end = (delegate*<void>*)DecodePointer(edz);
                if (edw != 0)
                {
                    ulong used = (ulong)(end - begin);
                    if (used == edw)
                    {
                        edw *= 2;
                        begin = (delegate*<void>*)Marshal.ReAllocHGlobal((nint)begin, (nint)(edw * 8)).ToPointer();
                        end = begin + used;
                    }

                    *end = (delegate*<void>)EncodePointer(func);
                    edv = (delegate*<void>*)EncodePointer(begin);
                    edz = (delegate*<void>*)EncodePointer(end + 1);
                    result = 0;
                }
            }
            finally
            {
                ExitLockIfInitialized();
            }
        }

        return result;
    }

    /// <summary>
    /// Runs the per-process exit list, last registered first, once, and frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _exit_callback()
    {
        RunExitList(ref edv, ref edz, ref edw);
    }

    /// <summary>
    /// Runs the appdomain exit list, last registered first, once, and frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    private static unsafe void RunExitList(ref delegate*<void>* encodedBegin, ref delegate*<void>* encodedEnd, ref ulong size)
    {
        if (size == 0)
        {
            return;
        }

        var begin = (delegate*<void>*)DecodePointer(encodedBegin);
        var end = (delegate*<void>*)DecodePointer(encodedEnd);
        size = 0;
        try
        {
            while (--end >= begin)
            {
                var func = (delegate*<void>)DecodePointer(*end);
                if (func != null)
                {
                    func();
                }
            }
        }
        finally
        {
            Marshal.FreeHGlobal((nint)begin);
            encodedBegin = null;
            encodedEnd = null;
            UninitializeLock();
        }
    }
}
