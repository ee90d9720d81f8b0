internal partial class Module1
{
    /// <summary>
    /// Builds a managed list from the native ExportLayerInfo array by passing it to flm. The
    /// `_api_proxytype_tag_arr` is a default value that carries no data; it only picks which flm
    /// overload binds. The list comes back through the `ref` parameter, so any list the caller
    /// passed in may be replaced.
    /// </summary>
    internal static unsafe void ConvertExportLayerInfoArrayToManaged(akt* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        flm(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// The proxy arrives by `ref` but is passed to faz without `ref`, so faz cannot reassign the
    /// caller's reference. The native result travels only through the ExportLayerInfo** slot.
    /// </summary>
    internal static unsafe void ConvertExportLayerInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj, ExportLayerInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        faz(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Overload without a tag. It hands the raw iterator pointer to fbe, which sets managedObj
    /// through `ref`. There is no zero check here, unlike the key and info converters below.
    /// </summary>
    internal static unsafe void ConvertExportLayerTableIteratorToManaged(ExportLayerTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerTableIteratorProxy managedObj)
    {
        fbe(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Reads the first 8 bytes of the box as a pointer slot and reports true when it is zero. The
    /// second argument is never read. The U1 return marshalling sends the result to native callers
    /// as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportLinetypeInfoHandleNull(akv* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Same slot test for the linetype key box. Any nonzero bit pattern counts as non-null; nothing
    /// checks that it refers to a live object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportLinetypeKeyHandleNull(aku* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Forwards to fce, with the native result written through the ExportLinetypeKey** slot.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj, ExportLinetypeKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fce(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to fbz. As in the layer converters, the proxy reference itself cannot be changed by
    /// the callee.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj, ExportLinetypeInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fbz(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A zero slot yields a null proxy without calling fcd, so fcd only ever sees a nonzero
    /// pointer. In the zero case any proxy already held in managedObj is overwritten with null.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeKeyToManaged(aku* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fcd(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same null propagation for linetype info: a zero slot gives null, otherwise fby fills
    /// managedObj.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeInfoToManaged(akv* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fby(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Array conversion via fls. As with the layer array, the default tag value only steers
    /// overload selection.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeKeyArrayToManaged(akx* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        fls(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Linetype info array conversion via flt, with the same data-free tag.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeInfoArrayToManaged(aky* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        flt(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Forwards the iterator pointer to fci with no zero check.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeTableIteratorToManaged(ExportLinetypeTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeTableIteratorProxy managedObj)
    {
        fci(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Slot test for the lineweight info box: true only when the first 8 bytes are zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportLineweightInfoHandleNull(ala* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Same zero-slot test for the lineweight key box.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportLineweightKeyHandleNull(akz* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Forwards to fdb; the native result travels through the double pointer.
    /// </summary>
    internal static unsafe void ConvertExportLineweightKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj, ExportLineweightKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fdb(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to fcw.
    /// </summary>
    internal static unsafe void ConvertExportLineweightInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj, ExportLineweightInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fcw(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A zero slot gives null; otherwise fda builds or updates the proxy.
    /// </summary>
    internal static unsafe void ConvertExportLineweightKeyToManaged(akz* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fda(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same pattern for lineweight info, delegating non-null slots to fcv.
    /// </summary>
    internal static unsafe void ConvertExportLineweightInfoToManaged(ala* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fcv(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Lineweight key array to managed list via fly, with the data-free tag.
    /// </summary>
    internal static unsafe void ConvertExportLineweightKeyArrayToManaged(alc* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        fly(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Lineweight info array via flz.
    /// </summary>
    internal static unsafe void ConvertExportLineweightInfoArrayToManaged(ald* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        flz(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Iterator pointer forwarded to fdf without a zero check.
    /// </summary>
    internal static unsafe void ConvertExportLineweightTableIteratorToManaged(ExportLineweightTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightTableIteratorProxy managedObj)
    {
        fdf(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Zero test on the pattern info box's pointer slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportPatternInfoHandleNull(alf* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Zero test on the pattern key box's pointer slot.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExportPatternKeyHandleNull(ale* x, void* unused)
    {
        return *((long*) x) == 0L;
    }

    /// <summary>
    /// Forwards to fdy.
    /// </summary>
    internal static unsafe void ConvertExportPatternKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj, ExportPatternKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fdy(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Copies the proxy enum's underlying value into the native 32-bit slot unchanged. `unchecked`
    /// stops the cast from throwing, and nothing checks the value, so both enums must keep the same
    /// numbers for each member. For example, proxy value 2 is stored as native 2.
    /// </summary>
    internal static unsafe void ConvertFillPatternTargetToNative(ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj, FillPatternTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *((int*) nativeObj) = unchecked((int) managedObj);
    }

    /// <summary>
    /// Reverse of the above: the native int is reinterpreted as the proxy enum. For example, native
    /// 7 becomes (FillPatternTargetProxy)7 even if no named member has that value.
    /// </summary>
    internal static unsafe void ConvertFillPatternTargetToManaged(FillPatternTarget.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj)
    {
        managedObj = unchecked((Autodesk.Revit.Proxy.DB.FillPatternTargetProxy)(*((int*) nativeObj)));
    }

    /// <summary>
    /// Forwards to fdt.
    /// </summary>
    internal static unsafe void ConvertExportPatternInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj, ExportPatternInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fdt(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A zero slot gives null; otherwise fdx fills the proxy.
    /// </summary>
    internal static unsafe void ConvertExportPatternKeyToManaged(ale* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fdx(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// A zero slot gives null; otherwise fds fills the proxy.
    /// </summary>
    internal static unsafe void ConvertExportPatternInfoToManaged(alf* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fds(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Pattern key array via fmg, with the default tag.
    /// </summary>
    internal static unsafe void ConvertExportPatternKeyArrayToManaged(alh* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        fmg(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Pattern info array via fmh.
    /// </summary>
    internal static unsafe void ConvertExportPatternInfoArrayToManaged(ali* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy> managedObj)
    {
        _api_proxytype_tag_arr h = default;
        fmh(nativeObj, ref managedObj, h);
    }

    /// <summary>
    /// Iterator pointer forwarded to fec with no zero check.
    /// </summary>
    internal static unsafe void ConvertExportPatternTableIteratorToManaged(ExportPatternTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternTableIteratorProxy managedObj)
    {
        fec(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Forwards the options pointer to fen with no zero check.
    /// </summary>
    internal static unsafe void ConvertImportIFCOptionsToManaged(ImportIFCOptions* nativeObj, ref Autodesk.Revit.Proxy.DB.ImportIFCOptionsProxy managedObj)
    {
        fen(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Transfers ownership out of the box. The pointer is read first, then the slot is zeroed. A
    /// later Destroy on this box therefore finds null and frees nothing, and the caller becomes
    /// responsible for the returned object.
    /// </summary>
    internal static unsafe ExportPatternTableIterator* ReleaseExportPatternTableIterator(alg* h)
    {
        ExportPatternTableIterator* t = *((ExportPatternTableIterator**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Tears down the iterator the box owns: gen runs on it, then a 32-byte block is released via
    /// delete. A zero slot skips both calls. The slot is zeroed either way, so calling Destroy
    /// again does nothing.
    /// </summary>
    internal static unsafe void DestroyExportPatternTableIterator(alg* h)
    {
        ExportPatternTableIterator* t = *((ExportPatternTableIterator**) h);
        if (t != null)
        {
            gen(t);
            delete(t, 32uL);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Same release pattern: the pointer goes to the caller and the box is left empty.
    /// </summary>
    internal static unsafe ExportPatternInfo* ReleaseExportPatternInfo(alf* h)
    {
        ExportPatternInfo* t = *((ExportPatternInfo**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrows the pointer without touching the slot, so the box still owns it. The returned
    /// pointer must not be used after DestroyExportPatternInfo runs on this box.
    /// </summary>
    internal static unsafe ExportPatternInfo* GetExportPatternInfo(alf* h)
    {
        return *((ExportPatternInfo**) h);
    }

    /// <summary>
    /// Runs ggl and then gei on the owned object, in that order. Unlike the iterator teardown,
    /// there is no sized delete here. A zero slot skips both calls.
    /// </summary>
    internal static unsafe void DestroyExportPatternInfo(alf* h)
    {
        ExportPatternInfo* t = *((ExportPatternInfo**) h);
        if (t != null)
        {
            ggl(t);
            gei(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the pattern key box: returns the pointer and leaves the slot zero.
    /// </summary>
    internal static unsafe ExportPatternKey* ReleaseExportPatternKey(ale* h)
    {
        ExportPatternKey* t = *((ExportPatternKey**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read; ownership stays with the box.
    /// </summary>
    internal static unsafe ExportPatternKey* GetExportPatternKey(ale* h)
    {
        return *((ExportPatternKey**) h);
    }

    /// <summary>
    /// Runs ggm and then gee on a non-null key, then clears the slot.
    /// </summary>
    internal static unsafe void DestroyExportPatternKey(ale* h)
    {
        ExportPatternKey* t = *((ExportPatternKey**) h);
        if (t != null)
        {
            ggm(t);
            gee(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the lineweight iterator box.
    /// </summary>
    internal static unsafe ExportLineweightTableIterator* ReleaseExportLineweightTableIterator(alb* h)
    {
        ExportLineweightTableIterator* t = *((ExportLineweightTableIterator**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gec on the iterator, then frees its 32-byte block via delete. The slot is always
    /// cleared afterwards.
    /// </summary>
    internal static unsafe void DestroyExportLineweightTableIterator(alb* h)
    {
        ExportLineweightTableIterator* t = *((ExportLineweightTableIterator**) h);
        if (t != null)
        {
            gec(t);
            delete(t, 32uL);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the lineweight info box.
    /// </summary>
    internal static unsafe ExportLineweightInfo* ReleaseExportLineweightInfo(ala* h)
    {
        ExportLineweightInfo* t = *((ExportLineweightInfo**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the lineweight info pointer.
    /// </summary>
    internal static unsafe ExportLineweightInfo* GetExportLineweightInfo(ala* h)
    {
        return *((ExportLineweightInfo**) h);
    }

    /// <summary>
    /// Runs ghk and then gdx on a non-null object, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLineweightInfo(ala* h)
    {
        ExportLineweightInfo* t = *((ExportLineweightInfo**) h);
        if (t != null)
        {
            ghk(t);
            gdx(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the lineweight key box.
    /// </summary>
    internal static unsafe ExportLineweightKey* ReleaseExportLineweightKey(akz* h)
    {
        ExportLineweightKey* t = *((ExportLineweightKey**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the lineweight key pointer.
    /// </summary>
    internal static unsafe ExportLineweightKey* GetExportLineweightKey(akz* h)
    {
        return *((ExportLineweightKey**) h);
    }

    /// <summary>
    /// Runs ghl and then gds on a non-null key, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLineweightKey(akz* h)
    {
        ExportLineweightKey* t = *((ExportLineweightKey**) h);
        if (t != null)
        {
            ghl(t);
            gds(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the linetype iterator box.
    /// </summary>
    internal static unsafe ExportLinetypeTableIterator* ReleaseExportLinetypeTableIterator(akw* h)
    {
        ExportLinetypeTableIterator* t = *((ExportLinetypeTableIterator**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gdq, then frees the 32-byte block via delete. A zero slot skips both steps.
    /// </summary>
    internal static unsafe void DestroyExportLinetypeTableIterator(akw* h)
    {
        ExportLinetypeTableIterator* t = *((ExportLinetypeTableIterator**) h);
        if (t != null)
        {
            gdq(t);
            delete(t, 32uL);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the linetype info box.
    /// </summary>
    internal static unsafe ExportLinetypeInfo* ReleaseExportLinetypeInfo(akv* h)
    {
        ExportLinetypeInfo* t = *((ExportLinetypeInfo**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the linetype info pointer.
    /// </summary>
    internal static unsafe ExportLinetypeInfo* GetExportLinetypeInfo(akv* h)
    {
        return *((ExportLinetypeInfo**) h);
    }

    /// <summary>
    /// Runs gil and then gdl on a non-null object, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLinetypeInfo(akv* h)
    {
        ExportLinetypeInfo* t = *((ExportLinetypeInfo**) h);
        if (t != null)
        {
            gil(t);
            gdl(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the linetype key box.
    /// </summary>
    internal static unsafe ExportLinetypeKey* ReleaseExportLinetypeKey(aku* h)
    {
        ExportLinetypeKey* t = *((ExportLinetypeKey**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the linetype key pointer.
    /// </summary>
    internal static unsafe ExportLinetypeKey* GetExportLinetypeKey(aku* h)
    {
        return *((ExportLinetypeKey**) h);
    }

    /// <summary>
    /// Runs gim and then gdi on a non-null key, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLinetypeKey(aku* h)
    {
        ExportLinetypeKey* t = *((ExportLinetypeKey**) h);
        if (t != null)
        {
            gim(t);
            gdi(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the layer iterator box.
    /// </summary>
    internal static unsafe ExportLayerTableIterator* ReleaseExportLayerTableIterator(akp* h)
    {
        ExportLayerTableIterator* t = *((ExportLayerTableIterator**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gdf, then frees the 32-byte block via delete. The slot is cleared in every case.
    /// </summary>
    internal static unsafe void DestroyExportLayerTableIterator(akp* h)
    {
        ExportLayerTableIterator* t = *((ExportLayerTableIterator**) h);
        if (t != null)
        {
            gdf(t);
            delete(t, 32uL);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the layer info box.
    /// </summary>
    internal static unsafe ExportLayerInfo* ReleaseExportLayerInfo(ako* h)
    {
        ExportLayerInfo* t = *((ExportLayerInfo**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gde and then gcs on a non-null object, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLayerInfo(ako* h)
    {
        ExportLayerInfo* t = *((ExportLayerInfo**) h);
        if (t != null)
        {
            gde(t);
            gcs(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the layer key box.
    /// </summary>
    internal static unsafe ExportLayerKey* ReleaseExportLayerKey(akn* h)
    {
        ExportLayerKey* t = *((ExportLayerKey**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gdc and then gco on a non-null key, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportLayerKey(akn* h)
    {
        ExportLayerKey* t = *((ExportLayerKey**) h);
        if (t != null)
        {
            gdc(t);
            gco(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the LayerModifier box.
    /// </summary>
    internal static unsafe LayerModifier* ReleaseLayerModifier(akm* h)
    {
        LayerModifier* t = *((LayerModifier**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gdd and then gcl on a non-null modifier, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyLayerModifier(akm* h)
    {
        LayerModifier* t = *((LayerModifier**) h);
        if (t != null)
        {
            gdd(t);
            gcl(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Treats the slot as a GCHandle's IntPtr, frees that handle, and zeros the slot. The slot must
    /// hold a handle allocated and not yet freed. Converting a zero IntPtr to GCHandle throws
    /// InvalidOperationException, so a second call on the same box throws instead of freeing again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeManagedHandle(ams* h)
    {
        System.IntPtr i = (System.IntPtr) (*((long*) h));
        ((System.Runtime.InteropServices.GCHandle) i).Free();
        *((long*) h) = 0L;
    }

    /// <summary>
    /// Copies a handle box. It reads r's GCHandle and allocates a new normal handle to the same
    /// Target, so h and r own separate handles. Each needs its own FreeManagedHandle, and freeing
    /// one leaves the target reachable through the other. Whatever h held before is overwritten
    /// without being freed. Returns h so calls can be chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ams* InitializeManagedHandle(ams* h, ams* r)
    {
        System.IntPtr i = (System.IntPtr) (*((long*) r));
        System.IntPtr j;
        j = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle) i).Target);
        *((long*) h) = (long) j;
        return h;
    }

    /// <summary>
    /// Release for the font iterator box.
    /// </summary>
    internal static unsafe ExportFontTableIterator* ReleaseExportFontTableIterator(akb* h)
    {
        ExportFontTableIterator* t = *((ExportFontTableIterator**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Runs gcj, then frees the 32-byte block via delete. The slot is always zeroed.
    /// </summary>
    internal static unsafe void DestroyExportFontTableIterator(akb* h)
    {
        ExportFontTableIterator* t = *((ExportFontTableIterator**) h);
        if (t != null)
        {
            gcj(t);
            delete(t, 32uL);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the font info box.
    /// </summary>
    internal static unsafe ExportFontInfo* ReleaseExportFontInfo(aka* h)
    {
        ExportFontInfo* t = *((ExportFontInfo**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the font info pointer.
    /// </summary>
    internal static unsafe ExportFontInfo* GetExportFontInfo(aka* h)
    {
        return *((ExportFontInfo**) h);
    }

    /// <summary>
    /// Runs glm and then gcc on a non-null object, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportFontInfo(aka* h)
    {
        ExportFontInfo* t = *((ExportFontInfo**) h);
        if (t != null)
        {
            glm(t);
            gcc(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Release for the font key box.
    /// </summary>
    internal static unsafe ExportFontKey* ReleaseExportFontKey(ajz* h)
    {
        ExportFontKey* t = *((ExportFontKey**) h);
        *((long*) h) = 0L;
        return t;
    }

    /// <summary>
    /// Borrowing read of the font key pointer.
    /// </summary>
    internal static unsafe ExportFontKey* GetExportFontKey(ajz* h)
    {
        return *((ExportFontKey**) h);
    }

    /// <summary>
    /// Runs gln and then gbz on a non-null key, then zeros the slot.
    /// </summary>
    internal static unsafe void DestroyExportFontKey(ajz* h)
    {
        ExportFontKey* t = *((ExportFontKey**) h);
        if (t != null)
        {
            gln(t);
            gbz(t);
        }

        *((long*) h) = 0L;
    }

    /// <summary>
    /// Allocates a normal (not pinned) GCHandle to the Type and stores its IntPtr in the box's
    /// first 8 bytes. The handle keeps the Type reachable until FreeManagedHandle frees it. Any
    /// earlier value in the slot is overwritten, not freed.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.akc* InitializeTypeHandle(APIUnmanagedBoxes.akc* h, System.Type pObject)
    {
        System.IntPtr i = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(pObject);
        *((long*) h) = (long) i;
        return h;
    }

    /// <summary>
    /// Zeros the slot first, then InitializeManagedHandle overwrites it with a fresh handle to
    /// other's target. Casting akf to ams relies on both keeping the handle in the same leading
    /// 8-byte slot.
    /// </summary>
    internal static unsafe akf* CopyConstructHandle(akf* h, akf* other)
    {
        *((long*) h) = 0L;
        InitializeManagedHandle((ams*)h, (ams*)other);
        return h;
    }

    /// <summary>
    /// The tag parameter is ignored; it only separates this overload from the untagged ones.
    /// </summary>
    internal static unsafe void ConvertExportFontKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportFontKeyProxy managedObj, ExportFontKey** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ExportFontKeyManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to fag, with the tag ignored.
    /// </summary>
    internal static unsafe void ConvertStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring tag)
    {
        fag(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// The char pointer returned by gli is read as a zero-terminated UTF-16 string and copied into
    /// a new managed string. The result does not refer back to the native buffer.
    /// </summary>
    internal static unsafe void ConvertStringToManaged(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring tag)
    {
        managedObj = new string(gli(nativeObj));
    }

    /// <summary>
    /// Tagged overload; forwards to ExportFontInfoManagedToNative.
    /// </summary>
    internal static unsafe void ConvertExportFontInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportFontInfoProxy managedObj, ExportFontInfo** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        ExportFontInfoManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reads a single byte rather than a 4-byte value: 0 gives false and any other byte gives true.
    /// For example, both 0x01 and 0xFF become true.
    /// </summary>
    internal static unsafe void ConvertBoolToManaged(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit tag)
    {
        managedObj = *((byte*) nativeObj) != 0;
    }

    /// <summary>
    /// Owner-tagged form: a zero slot yields null, and otherwise ezy fills the proxy.
    /// </summary>
    internal static unsafe void ConvertExportFontKeyToManaged(ajz* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontKeyProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            ezy(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Same null handling for font info, delegating to ezr.
    /// </summary>
    internal static unsafe void ConvertExportFontInfoToManaged(aka* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontInfoProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            ezr(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Plain 32-bit copy; the tag is ignored.
    /// </summary>
    internal static unsafe void ConvertIntToManaged(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit tag)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Forwards to fad without a zero check.
    /// </summary>
    internal static unsafe void ConvertExportFontTableIteratorToManaged(ExportFontTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontTableIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fad(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Unchecked numeric copy, as for FillPatternTarget; the proxy and native values must agree
    /// member by member.
    /// </summary>
    internal static unsafe void ConvertModifierTypeToNative(ref Autodesk.Revit.Proxy.DB.ModifierTypeProxy managedObj, ModifierType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *((int*) nativeObj) = unchecked((int) managedObj);
    }

    /// <summary>
    /// Native int reinterpreted as ModifierTypeProxy. Values with no named member pass through
    /// unchanged.
    /// </summary>
    internal static unsafe void ConvertModifierTypeToManaged(ModifierType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ModifierTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = unchecked((Autodesk.Revit.Proxy.DB.ModifierTypeProxy)(*((int*) nativeObj)));
    }

    /// <summary>
    /// Unchecked numeric copy into the native SpecialType slot.
    /// </summary>
    internal static unsafe void ConvertSpecialTypeToNative(ref Autodesk.Revit.Proxy.DB.SpecialTypeProxy managedObj, SpecialType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *((int*) nativeObj) = unchecked((int) managedObj);
    }

    /// <summary>
    /// Reinterprets the native int as SpecialTypeProxy without validation.
    /// </summary>
    internal static unsafe void ConvertSpecialTypeToManaged(SpecialType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.SpecialTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = unchecked((Autodesk.Revit.Proxy.DB.SpecialTypeProxy)(*((int*) nativeObj)));
    }

    /// <summary>
    /// Reinterprets the native int as LayerCategoryTypeProxy without validation.
    /// </summary>
    internal static unsafe void ConvertLayerCategoryTypeToManaged(LayerCategoryType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = unchecked((Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy)(*((int*) nativeObj)));
    }

    /// <summary>
    /// Unchecked numeric copy into the native LayerCategoryType slot.
    /// </summary>
    internal static unsafe void ConvertLayerCategoryTypeToNative(ref Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy managedObj, LayerCategoryType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *((int*) nativeObj) = unchecked((int) managedObj);
    }

    /// <summary>
    /// Plain copy into the native int. The conversion parameter and tag are unused.
    /// </summary>
    internal static unsafe void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_implicit tag)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// Forwards to fbh; the proxy is passed by value.
    /// </summary>
    internal static unsafe void ConvertLayerModifierToNative(ref Autodesk.Revit.Proxy.DB.LayerModifierProxy managedObj, LayerModifier** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fbh(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Owner-tagged: a zero slot yields null, and otherwise fbb fills the proxy.
    /// </summary>
    internal static unsafe void ConvertExportLayerKeyToManaged(akn* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fbb(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Owner-tagged: a zero slot yields null, and otherwise fay fills the proxy.
    /// </summary>
    internal static unsafe void ConvertExportLayerInfoToManaged(ako* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fay(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Forwards to fbc.
    /// </summary>
    internal static unsafe void ConvertExportLayerKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj, ExportLayerKey** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fbc(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin of the untagged overload; both call faz.
    /// </summary>
    internal static unsafe void ConvertExportLayerInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj, ExportLayerInfo** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        faz(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin; both overloads call fbe.
    /// </summary>
    internal static unsafe void ConvertExportLayerTableIteratorToManaged(ExportLayerTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerTableIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fbe(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Tagged twin; both call fce.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj, ExportLinetypeKey** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fce(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin; both call fbz.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj, ExportLinetypeInfo** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fbz(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fcd.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeKeyToManaged(aku* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fcd(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fby.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeInfoToManaged(akv* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fby(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin; both call fci.
    /// </summary>
    internal static unsafe void ConvertExportLinetypeTableIteratorToManaged(ExportLinetypeTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeTableIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fci(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Tagged twin; both call fdb.
    /// </summary>
    internal static unsafe void ConvertExportLineweightKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj, ExportLineweightKey** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fdb(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin; both call fcw.
    /// </summary>
    internal static unsafe void ConvertExportLineweightInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj, ExportLineweightInfo** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fcw(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fda.
    /// </summary>
    internal static unsafe void ConvertExportLineweightKeyToManaged(akz* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fda(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fcv.
    /// </summary>
    internal static unsafe void ConvertExportLineweightInfoToManaged(ala* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fcv(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin; both call fdf.
    /// </summary>
    internal static unsafe void ConvertExportLineweightTableIteratorToManaged(ExportLineweightTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightTableIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fdf(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Tagged twin; both call fdy.
    /// </summary>
    internal static unsafe void ConvertExportPatternKeyToNative(ref Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj, ExportPatternKey** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fdy(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Enum-tagged twin of the earlier FillPatternTarget copy, with the same unchecked numeric
    /// mapping.
    /// </summary>
    internal static unsafe void ConvertFillPatternTargetToNative(ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj, FillPatternTarget.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum tag)
    {
        *((int*) nativeObj) = unchecked((int) managedObj);
    }

    /// <summary>
    /// Enum-tagged twin of the reverse FillPatternTarget mapping.
    /// </summary>
    internal static unsafe void ConvertFillPatternTargetToManaged(FillPatternTarget.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.FillPatternTargetProxy managedObj, _api_proxytype_tag_enum tag)
    {
        managedObj = unchecked((Autodesk.Revit.Proxy.DB.FillPatternTargetProxy)(*((int*) nativeObj)));
    }

    /// <summary>
    /// Tagged twin; both call fdt.
    /// </summary>
    internal static unsafe void ConvertExportPatternInfoToNative(ref Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj, ExportPatternInfo** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass tag)
    {
        fdt(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fdx.
    /// </summary>
    internal static unsafe void ConvertExportPatternKeyToManaged(ale* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fdx(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin with the same zero-slot check before fds.
    /// </summary>
    internal static unsafe void ConvertExportPatternInfoToManaged(alf* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj, _api_proxytype_tag_owner tag)
    {
        if (*((long*) nativeObj) == 0L)
        {
            managedObj = null;
        }
        else
        {
            fds(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Tagged twin; both call fec.
    /// </summary>
    internal static unsafe void ConvertExportPatternTableIteratorToManaged(ExportPatternTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternTableIteratorProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fec(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Tagged twin; both call fen.
    /// </summary>
    internal static unsafe void ConvertImportIFCOptionsToManaged(ImportIFCOptions* nativeObj, ref Autodesk.Revit.Proxy.DB.ImportIFCOptionsProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        fen(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Borrowing read; the layer info box keeps ownership.
    /// </summary>
    internal static unsafe ExportLayerInfo* GetExportLayerInfo(ako* h)
    {
        return *((ExportLayerInfo**) h);
    }

    /// <summary>
    /// Borrowing read; the layer key box keeps ownership.
    /// </summary>
    internal static unsafe ExportLayerKey* GetExportLayerKey(akn* h)
    {
        return *((ExportLayerKey**) h);
    }

    /// <summary>
    /// count is a number of 8-byte pointers, not bytes. For example, count 5 moves 40 bytes.
    /// memmove gives a correct result even when the source and destination ranges overlap. The bool
    /// argument is not read.
    /// </summary>
    internal static unsafe void CopyPointerArray(void* toObj, void* fromObj, ulong count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool unused)
    {
        memmove(toObj, fromObj, count * 8uL);
    }

    /// <summary>
    /// Same as InitializeTypeHandle but for an ams box. It allocates a normal GCHandle to the Type
    /// and overwrites the slot.
    /// </summary>
    internal static unsafe ams* InitializeManagedHandle(ams* h, System.Type t)
    {
        System.IntPtr i = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(t);
        *((long*) h) = (long) i;
        return h;
    }

    /// <summary>
    /// Always runs glg on the object. The low bit of flags decides whether the 8-byte block at h is
    /// then released via delete. With flags 0, this does the same as DestroyProxyLink. Returns the
    /// pointer it was given.
    /// </summary>
    internal static unsafe void *DeleteProxyLink(ajj* h, uint flags)
    {
        glg((ProxyLink*) h);
        if ((flags & 1u) != 0u)
            delete(h, 8uL);
        return h;
    }

    /// <summary>
    /// Same as the ajj overload: glg runs first, then the 8-byte block is freed only when bit 0 is
    /// set.
    /// </summary>
    internal static unsafe void *DeleteProxyLink(aji* h, uint flags)
    {
        glg((ProxyLink*) h);
        if ((flags & 1u) != 0u)
            delete(h, 8uL);
        return h;
    }

    /// <summary>
    /// Same flag rule: glg always runs, and delete runs only for odd flags.
    /// </summary>
    internal static unsafe void *DeleteProxyLink(ajh* h, uint flags)
    {
        glg((ProxyLink*) h);
        if ((flags & 1u) != 0u)
            delete(h, 8uL);
        return h;
    }

    /// <summary>
    /// Same flag rule for ajg.
    /// </summary>
    internal static unsafe void *DeleteProxyLink(ajg* h, uint flags)
    {
        glg((ProxyLink*) h);
        if ((flags & 1u) != 0u)
            delete(h, 8uL);
        return h;
    }

    /// <summary>
    /// Same flag rule for aje.
    /// </summary>
    internal static unsafe void *DeleteProxyLink(aje* h, uint flags)
    {
        glg((ProxyLink*) h);
        if ((flags & 1u) != 0u)
            delete(h, 8uL);
        return h;
    }

    /// <summary>
    /// Runs glg only; the caller keeps the storage at h.
    /// </summary>
    internal static unsafe void DestroyProxyLink(ajj* h)
    {
        glg((ProxyLink*) h);
    }

    /// <summary>
    /// Runs glg only, with no delete.
    /// </summary>
    internal static unsafe void DestroyProxyLink(aji* h)
    {
        glg((ProxyLink*) h);
    }

    /// <summary>
    /// Runs glg only, with no delete.
    /// </summary>
    internal static unsafe void DestroyProxyLink(ajh* h)
    {
        glg((ProxyLink*) h);
    }

    /// <summary>
    /// Runs glg only, with no delete.
    /// </summary>
    internal static unsafe void DestroyProxyLink(ajg* h)
    {
        glg((ProxyLink*) h);
    }

    /// <summary>
    /// Runs glg only, with no delete.
    /// </summary>
    internal static unsafe void DestroyProxyLink(aje* h)
    {
        glg((ProxyLink*) h);
    }

    /// <summary>
    /// Unlike the owner-tagged overload, this refclass-tagged form has no zero-slot check and
    /// always calls ezy.
    /// </summary>
    internal static unsafe void ConvertExportFontKeyToManaged(ajz* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontKeyProxy managedObj, _api_proxytype_tag_refclass tag)
    {
        ezy(nativeObj, ref managedObj);
    }

}
