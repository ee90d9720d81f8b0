/*
 * Moves export-table objects (layer, linetype, lineweight, pattern and font keys and infos, plus
 * their tables and iterators) between native pointers and managed proxy objects. Native-to-managed
 * routines read a 64-bit pointer from a small holder. A zero pointer gives a null proxy, and any
 * other value gives a proxy that owns the pointer, with the holder cleared wherever the code here
 * does so. Managed-to-native routines write the proxy's native pointer into the caller's slot, and
 * ManagedProxyToNativeParameter decides whether a null proxy is written as zero, rejected or
 * ignored. Teardown routines take a flags word whose bits choose a release path, and Creator
 * functions build proxies, some of them only when owned is true.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Turns the pointer stored in an ako holder into an ExportLayerInfoProxy built with owned set
    /// to true. A zero holder gives a null proxy and is left unchanged. A non-zero holder is
    /// cleared after it is read, so the pointer ends up held only by the new proxy. fgd reaches
    /// this method after its own zero test, and jav reaches it by wrapping a raw pointer in a
    /// holder.
    /// </summary>
    internal unsafe static void fay(ako* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj)
    {
        // Only the first eight bytes of the holder are read, as one 64-bit pointer value. Nothing
        // else in ako is used here.
        ulong handle = (ulong)(*(long*)nativeObj);
        // The byte-flag expression is just handle == 0. For example, a holder containing 0 takes
        // the null branch, and any other value takes the proxy branch.
        if ((byte)((handle == 0ul ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            // The same 64-bit value is reinterpreted as the typed pointer that the proxy
            // constructor expects.
            ExportLayerInfo* ptr = (ExportLayerInfo*)handle;
            *(long*)nativeObj = 0L;
            // The holder slot is zeroed on the line before construction. Because of that, ffm,
            // which tests the same slot, reports the holder as empty once the proxy has the
            // pointer.
            managedObj = new Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy(ptr, true);
        }
    }

    /// <summary>
    /// Converts a raw ExportLayerInfo pointer: it goes into a holder that fay hands to the new
    /// proxy, which then owns the object. The object's own bytes are left as they are.
    /// </summary>
    internal unsafe static void jav(ExportLayerInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj)
    {
        // The holder is a stack local that exists only for this call. fay's clearing of the slot
        // therefore reaches only this local, not any variable of the caller.
        ako holder;
        *(ExportLayerInfo**)&holder = nativeObj;
        fay(&holder, ref managedObj);
    }

    /// <summary>
    /// Writes the native pointer for an ExportLayerInfoProxy into *nativeObj. A non-null proxy
    /// supplies its pointer through getNativeObjectAsExportLayerInfo. For a null proxy the outcome
    /// depends on convParam: with no convParam nothing is written at all, so the slot keeps
    /// whatever the caller stored there.
    /// </summary>
    internal unsafe static void faz(Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj, ExportLayerInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                // AllowNull is the only option that accepts a null proxy, and it stores a zero
                // pointer. Every other option value goes to the throw branch.
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLayerInfoProxyTypeConverter::ManagedToNative";
                    // The exception carries a FunctionIdProxy naming this converter function,
                    // together with the argument name and convParam's string form, so the report
                    // points at the argument that was null.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLayerInfoProxyTypeConverter.h", 69, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLayerInfo();
        }
    }

    /// <summary>
    /// Does for ExportLayerKey and the akn holder what fay does for ExportLayerInfo. The result is
    /// null for a zero slot; otherwise it is an owning proxy, and the slot is cleared afterwards.
    /// fgc and jaw are its callers here.
    /// </summary>
    internal unsafe static void fbb(akn* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj)
    {
        // As in fay, the first eight bytes of the akn holder are taken as the pointer.
        ulong handle = (ulong)(*(long*)nativeObj);
        if ((byte)((handle == 0ul ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            // Clearing the slot after the cast lets ffn report this holder as empty once the key
            // has moved into the proxy.
            ExportLayerKey* ptr = (ExportLayerKey*)handle;
            *(long*)nativeObj = 0L;
            managedObj = new Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy(ptr, true);
        }
    }

    /// <summary>
    /// Puts the raw key pointer in the holder that fbb reads and clears.
    /// </summary>
    internal unsafe static void jaw(ExportLayerKey* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj)
    {
        // This local holder exists only for the call to fbb, so fbb's clearing of it never reaches
        // the caller's storage.
        akn holder;
        *(ExportLayerKey**)&holder = nativeObj;
        fbb(&holder, ref managedObj);
    }

    /// <summary>
    /// The ExportLayerKey counterpart of faz, with the same null rules. A non-null proxy gives its
    /// own pointer, and AllowNull gives zero. Any other option throws ArgumentNullExceptionProxy,
    /// and a null convParam leaves *nativeObj unwritten. fgf forwards here.
    /// </summary>
    internal unsafe static void fbc(Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj, ExportLayerKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLayerKeyProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLayerKeyProxyTypeConverter.h", 69, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLayerKey();
        }
    }

    /// <summary>
    /// Stores the raw LayerModifier pointer in a local akm holder and passes the holder's address
    /// to fbg. The nativeObj argument itself is passed on by value and is not changed.
    /// </summary>
    internal unsafe static void jax(LayerModifier* nativeObj, ref Autodesk.Revit.Proxy.DB.LayerModifierProxy managedObj)
    {
        akm holder;
        *(LayerModifier**)&holder = nativeObj;
        fbg(&holder, ref managedObj);
    }

    /// <summary>
    /// The LayerModifier version of the managed-to-native rules in faz: the proxy's pointer, zero
    /// under AllowNull, a throw for other options, or no write when convParam is null. ffy forwards
    /// here.
    /// </summary>
    internal unsafe static void fbh(Autodesk.Revit.Proxy.DB.LayerModifierProxy managedObj, LayerModifier** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APILayerModifierProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APILayerModifierProxyTypeConverter.h", 69, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsLayerModifier();
        }
    }

    /// <summary>
    /// Teardown for LayerModifier, driven by a flags word. gdd runs on h first whatever the flags
    /// are. Bit 0 (value 1) then decides whether a release step follows, and bit 2 (value 4) picks
    /// between gcl and a sized delete. For example, flags 0 runs only gdd, flags 1 runs gdd then
    /// gcl, and flags 5 runs gdd then delete(h, 24).
    /// </summary>
    internal unsafe static void* fbj(LayerModifier* h, uint flags)
    {
        gdd(h);
        // Bits other than 0 and 2 are never tested. Flags 2 therefore acts like 0, and 3 acts like
        // 1.
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gcl((void*)h);
            }
            else
            {
                // The size handed to delete is fixed per type: 24 bytes for LayerModifier.
                delete((void*)h, 24ul);
            }
        }
        // h is returned whichever branch ran, including after delete has been given it.
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLayerKey with the same flags scheme as fbj. gdc runs first, then, when
    /// bit 0 is set, gco runs if bit 2 is clear and delete with size 24 runs if bit 2 is set.
    /// </summary>
    internal unsafe static void* fbl(ExportLayerKey* h, uint flags)
    {
        gdc(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gco((void*)h);
            }
            else
            {
                delete((void*)h, 24ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLayerInfo. gde runs first, and with bit 0 set the routine goes on to gcs
    /// (bit 2 clear) or to delete with size 64 (bit 2 set). flags 5 therefore ends in delete(h,
    /// 64).
    /// </summary>
    internal unsafe static void* fbn(ExportLayerInfo* h, uint flags)
    {
        gde(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gcs((void*)h);
            }
            else
            {
                delete((void*)h, 64ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Resets an akr holder by zeroing its first eight bytes and returns the same pointer, which
    /// lets a caller use the result directly. Bytes after the first eight are left as they are.
    /// </summary>
    internal unsafe static akr* fbq(akr* h)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Teardown for the layer-table iterator. Unlike the key, info and table routines there is no
    /// bit 2 branch, so any flags value with bit 0 set, whether 1 or 5, runs gdf and then delete(h,
    /// 32).
    /// </summary>
    internal unsafe static void* fbr(ExportLayerTableIterator* h, uint flags)
    {
        gdf(h);
        if ((flags & 1u) != 0)
        {
            delete((void*)h, 32ul);
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLayerTable. gdg runs first, then, when bit 0 is set, gdb runs if bit 2 is
    /// clear and delete with size 32 runs if bit 2 is set.
    /// </summary>
    internal unsafe static void* fbs(ExportLayerTable* h, uint flags)
    {
        gdg(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gdb((void*)h);
            }
            else
            {
                delete((void*)h, 32ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLinetypeKey. gim runs first, then gdi or delete with size 16, chosen by
    /// bit 2 when bit 0 is set.
    /// </summary>
    internal unsafe static void* fbw(ExportLinetypeKey* h, uint flags)
    {
        gim(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gdi((void*)h);
            }
            else
            {
                delete((void*)h, 16ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLinetypeInfo. gil runs first, then gdl or delete with size 16 under the
    /// same bit 0 and bit 2 rules.
    /// </summary>
    internal unsafe static void* fbx(ExportLinetypeInfo* h, uint flags)
    {
        gil(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gdl((void*)h);
            }
            else
            {
                delete((void*)h, 16ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Wraps the raw ExportLinetypeInfo pointer in a local akv holder so that fby, which takes a
    /// holder, can build the proxy.
    /// </summary>
    internal unsafe static void jay(ExportLinetypeInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj)
    {
        akv holder;
        *(ExportLinetypeInfo**)&holder = nativeObj;
        fby(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportLinetypeInfoProxy, with the same null handling as
    /// faz: zero only under AllowNull, ArgumentNullExceptionProxy for other options, and no write
    /// without a convParam.
    /// </summary>
    internal unsafe static void fbz(Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy managedObj, ExportLinetypeInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLinetypeInfoProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLinetypeInfoProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLinetypeInfo();
        }
    }

    /// <summary>
    /// Builds the managed proxy for a native ExportLinetypeInfo and returns it as object. An owned
    /// value of false is rejected with InternalExceptionProxy before any proxy is created. As a
    /// result, each proxy this creator returns was constructed with owned set to true.
    /// </summary>
    internal unsafe static object ExportLinetypeInfoProxy_ExportLinetypeInfo_Creator(ExportLinetypeInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportLinetypeInfoProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLinetypeInfoProxyTypeConverter.cpp", 13, "ExportLinetypeInfoProxy_ExportLinetypeInfo_Creator"), message);
        }
        // Only the owned == true path reaches this line.
        result = new Autodesk.Revit.Proxy.DB.ExportLinetypeInfoProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Wraps the raw ExportLinetypeKey pointer in a local aku holder for fcd. The holder does not
    /// outlive this call.
    /// </summary>
    internal unsafe static void jaz(ExportLinetypeKey* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj)
    {
        aku holder;
        *(ExportLinetypeKey**)&holder = nativeObj;
        fcd(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportLinetypeKeyProxy under the same convParam rules as
    /// faz.
    /// </summary>
    internal unsafe static void fce(Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy managedObj, ExportLinetypeKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLinetypeKeyProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLinetypeKeyProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLinetypeKey();
        }
    }

    /// <summary>
    /// Creator for ExportLinetypeKeyProxy. Like the other Info and Key creators here, it throws
    /// InternalExceptionProxy when owned is false, so it returns only owning proxies.
    /// </summary>
    internal unsafe static object ExportLinetypeKeyProxy_ExportLinetypeKey_Creator(ExportLinetypeKey* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportLinetypeKeyProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLinetypeKeyProxyTypeConverter.cpp", 13, "ExportLinetypeKeyProxy_ExportLinetypeKey_Creator"), message);
        }
        result = new Autodesk.Revit.Proxy.DB.ExportLinetypeKeyProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for the linetype-table iterator. It has no bit 2 branch: gdq runs first, and bit 0
    /// alone leads to delete(h, 32).
    /// </summary>
    internal unsafe static void* fcm(ExportLinetypeTableIterator* h, uint flags)
    {
        gdq(h);
        if ((flags & 1u) != 0)
        {
            delete((void*)h, 32ul);
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLinetypeTable. ghx runs first, then gdp or delete with size 88, chosen by
    /// bit 2 when bit 0 is set.
    /// </summary>
    internal unsafe static void* fcn(ExportLinetypeTable* h, uint flags)
    {
        ghx(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gdp((void*)h);
            }
            else
            {
                delete((void*)h, 88ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Unlike the Info and Key creators, table creators pass owned through without a check. An
    /// owned value of false therefore gives a proxy constructed with owned false.
    /// </summary>
    internal unsafe static object ExportLinetypeTableProxy_ExportLinetypeTable_Creator(ExportLinetypeTable* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        object result = new Autodesk.Revit.Proxy.DB.ExportLinetypeTableProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for ExportLineweightKey. ghl runs first, then gds or delete with size 16 under the
    /// bit 0 and bit 2 rules.
    /// </summary>
    internal unsafe static void* fct(ExportLineweightKey* h, uint flags)
    {
        ghl(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gds((void*)h);
            }
            else
            {
                delete((void*)h, 16ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLineweightInfo. ghk runs first, then gdx or delete with size 16.
    /// </summary>
    internal unsafe static void* fcu(ExportLineweightInfo* h, uint flags)
    {
        ghk(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gdx((void*)h);
            }
            else
            {
                delete((void*)h, 16ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Wraps the raw ExportLineweightInfo pointer in a local ala holder and hands the holder's
    /// address to fcv.
    /// </summary>
    internal unsafe static void jba(ExportLineweightInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj)
    {
        ala holder;
        *(ExportLineweightInfo**)&holder = nativeObj;
        fcv(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportLineweightInfoProxy under the faz null rules.
    /// </summary>
    internal unsafe static void fcw(Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy managedObj, ExportLineweightInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLineweightInfoProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLineweightInfoProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLineweightInfo();
        }
    }

    /// <summary>
    /// Creator for ExportLineweightInfoProxy. It refuses owned == false with
    /// InternalExceptionProxy.
    /// </summary>
    internal unsafe static object ExportLineweightInfoProxy_ExportLineweightInfo_Creator(ExportLineweightInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportLineweightInfoProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLineweightInfoProxyTypeConverter.cpp", 13, "ExportLineweightInfoProxy_ExportLineweightInfo_Creator"), message);
        }
        result = new Autodesk.Revit.Proxy.DB.ExportLineweightInfoProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Wraps the raw ExportLineweightKey pointer in a local akz holder for fda.
    /// </summary>
    internal unsafe static void jbb(ExportLineweightKey* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj)
    {
        akz holder;
        *(ExportLineweightKey**)&holder = nativeObj;
        fda(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportLineweightKeyProxy. A null proxy with a null
    /// convParam leaves *nativeObj untouched.
    /// </summary>
    internal unsafe static void fdb(Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy managedObj, ExportLineweightKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportLineweightKeyProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportLineweightKeyProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportLineweightKey();
        }
    }

    /// <summary>
    /// Creator for ExportLineweightKeyProxy. Only owned == true produces a proxy, and false throws.
    /// </summary>
    internal unsafe static object ExportLineweightKeyProxy_ExportLineweightKey_Creator(ExportLineweightKey* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportLineweightKeyProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportLineweightKeyProxyTypeConverter.cpp", 13, "ExportLineweightKeyProxy_ExportLineweightKey_Creator"), message);
        }
        result = new Autodesk.Revit.Proxy.DB.ExportLineweightKeyProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for the lineweight-table iterator. gec runs first, and with bit 0 set delete(h, 32)
    /// follows, since there is no bit 2 test.
    /// </summary>
    internal unsafe static void* fdj(ExportLineweightTableIterator* h, uint flags)
    {
        gec(h);
        if ((flags & 1u) != 0)
        {
            delete((void*)h, 32ul);
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportLineweightTable. ggy runs first, then geb or delete with size 64 when bit
    /// 0 is set.
    /// </summary>
    internal unsafe static void* fdk(ExportLineweightTable* h, uint flags)
    {
        ggy(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                geb((void*)h);
            }
            else
            {
                delete((void*)h, 64ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Creator for ExportLineweightTableProxy. owned is passed through unchecked, so non-owning
    /// table proxies are possible.
    /// </summary>
    internal unsafe static object ExportLineweightTableProxy_ExportLineweightTable_Creator(ExportLineweightTable* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        object result = new Autodesk.Revit.Proxy.DB.ExportLineweightTableProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for ExportPatternKey. ggm runs first, then gee or delete with size 24, chosen by
    /// bit 2 when bit 0 is set.
    /// </summary>
    internal unsafe static void* fdq(ExportPatternKey* h, uint flags)
    {
        ggm(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gee((void*)h);
            }
            else
            {
                delete((void*)h, 24ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportPatternInfo. ggl runs first, then gei or delete with size 16.
    /// </summary>
    internal unsafe static void* fdr(ExportPatternInfo* h, uint flags)
    {
        ggl(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gei((void*)h);
            }
            else
            {
                delete((void*)h, 16ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Wraps the raw ExportPatternInfo pointer in a local alf holder so that fds can be called with
    /// a holder address.
    /// </summary>
    internal unsafe static void jbc(ExportPatternInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj)
    {
        alf holder;
        *(ExportPatternInfo**)&holder = nativeObj;
        fds(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportPatternInfoProxy under the same convParam rules as
    /// faz.
    /// </summary>
    internal unsafe static void fdt(Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy managedObj, ExportPatternInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportPatternInfoProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportPatternInfoProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportPatternInfo();
        }
    }

    /// <summary>
    /// Creator for ExportPatternInfoProxy. owned must be true, or InternalExceptionProxy is thrown
    /// and no proxy is made.
    /// </summary>
    internal unsafe static object ExportPatternInfoProxy_ExportPatternInfo_Creator(ExportPatternInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportPatternInfoProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportPatternInfoProxyTypeConverter.cpp", 13, "ExportPatternInfoProxy_ExportPatternInfo_Creator"), message);
        }
        result = new Autodesk.Revit.Proxy.DB.ExportPatternInfoProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Wraps the raw ExportPatternKey pointer in a local ale holder and passes it to fdx.
    /// </summary>
    internal unsafe static void jbd(ExportPatternKey* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj)
    {
        ale holder;
        *(ExportPatternKey**)&holder = nativeObj;
        fdx(&holder, ref managedObj);
    }

    /// <summary>
    /// Managed-to-native conversion for ExportPatternKeyProxy under the faz null rules.
    /// </summary>
    internal unsafe static void fdy(Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy managedObj, ExportPatternKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.AllowNull)
                {
                    *(long*)nativeObj = 0L;
                }
                else
                {
                    string functionName = "APIExportPatternKeyProxyTypeConverter::ManagedToNative";
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\inc\\APIExportPatternKeyProxyTypeConverter.h", 72, functionName), convParam.ArgName, ((object)convParam).ToString());
                }
            }
        }
        else
        {
            *(long*)nativeObj = (long)managedObj.getNativeObjectAsExportPatternKey();
        }
    }

    /// <summary>
    /// Creator for ExportPatternKeyProxy. It rejects owned == false before constructing anything.
    /// </summary>
    internal unsafe static object ExportPatternKeyProxy_ExportPatternKey_Creator(ExportPatternKey* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        string message;
        object result;
        if (!owned)
        {
            message = "owned should be true for the Creator of class ExportPatternKeyProxy, the class is not referenceable.";
            throw new Autodesk.Revit.Proxy.Exceptions.InternalExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\InterfaceAPI\\gensrc\\APIExportPatternKeyProxyTypeConverter.cpp", 13, "ExportPatternKeyProxy_ExportPatternKey_Creator"), message);
        }
        result = new Autodesk.Revit.Proxy.DB.ExportPatternKeyProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for the pattern-table iterator. gen runs first, and bit 0 alone triggers delete(h,
    /// 32).
    /// </summary>
    internal unsafe static void* feg(ExportPatternTableIterator* h, uint flags)
    {
        gen(h);
        if ((flags & 1u) != 0)
        {
            delete((void*)h, 32ul);
        }
        return (void*)h;
    }

    /// <summary>
    /// Teardown for ExportPatternTable. gfw runs first, then gem or delete with size 88, chosen by
    /// bit 2 when bit 0 is set.
    /// </summary>
    internal unsafe static void* feh(ExportPatternTable* h, uint flags)
    {
        gfw(h);
        if ((flags & 1u) != 0)
        {
            if ((flags & 4u) == 0)
            {
                gem((void*)h);
            }
            else
            {
                delete((void*)h, 88ul);
            }
        }
        return (void*)h;
    }

    /// <summary>
    /// Creator for ExportPatternTableProxy. owned is forwarded as given.
    /// </summary>
    internal unsafe static object ExportPatternTableProxy_ExportPatternTable_Creator(ExportPatternTable* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        object result = new Autodesk.Revit.Proxy.DB.ExportPatternTableProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Teardown for ImportIFCOptions. Like the iterators it has no bit 2 branch, so geo runs and
    /// then flags 1 or 5 both lead to delete(h, 32).
    /// </summary>
    internal unsafe static void* feo(ImportIFCOptions* h, uint flags)
    {
        geo(h);
        if ((flags & 1u) != 0)
        {
            delete((void*)h, 32ul);
        }
        return (void*)h;
    }

    /// <summary>
    /// Creator for ImportIFCOptionsProxy. owned is forwarded without a check.
    /// </summary>
    internal unsafe static object ImportIFCOptionsProxy_ImportIFCOptions_Creator(ImportIFCOptions* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        object result = new Autodesk.Revit.Proxy.DB.ImportIFCOptionsProxy(pNativeObj, owned);
        return result;
    }

    /// <summary>
    /// Empty test for an aka holder: it returns true exactly when the holder's first eight bytes
    /// are zero. The second parameter is never read. ffg makes the same test inline before calling
    /// ezr.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool fer(aka* x, void* unused)
    {
        return (byte)((*(long*)x == 0L ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Empty test for an ajz holder, true when its first eight bytes are zero. The same check
    /// guards the call to ezy in fff.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool feu(ajz* x, void* unused)
    {
        return (byte)((*(long*)x == 0L ? 1 : 0)) != 0;
    }

    /// <summary>
    /// The ref parameter is only read and then passed by value, so the caller's variable is never
    /// reassigned here.
    /// </summary>
    internal unsafe static void fey(ref Autodesk.Revit.Proxy.DB.ExportFontKeyProxy managedObj, ExportFontKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ExportFontKeyManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards the managed string and the target AString to fag together with convParam. The ref
    /// is not written.
    /// </summary>
    internal unsafe static void fez(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fag(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Creates a new managed string from the character pointer that gli returns for the AString,
    /// reading up to its terminating null. The result therefore shares no storage with the native
    /// string.
    /// </summary>
    internal unsafe static void ffa(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(gli(nativeObj));
    }

    /// <summary>
    /// Forwards to ExportFontInfoManagedToNative. As in fey, the ref proxy is read and never
    /// reassigned.
    /// </summary>
    internal unsafe static void ffc(ref Autodesk.Revit.Proxy.DB.ExportFontInfoProxy managedObj, ExportFontInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ExportFontInfoManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Reads the native bool as a single raw byte and treats any non-zero value as true. For
    /// example, a byte of 2 still gives true, and only 0 gives false.
    /// </summary>
    internal unsafe static void ffe(bool* nativeObj, ref bool managedObj)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// A holder whose first eight bytes are zero gives a null ExportFontKeyProxy without calling
    /// ezy. Any other value is converted by ezy.
    /// </summary>
    internal unsafe static void fff(ajz* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontKeyProxy managedObj)
    {
        if ((byte)((*(long*)nativeObj == 0L ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            ezy(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Null-aware path for font infos: a zero aka slot gives null directly, and otherwise ezr
    /// performs the conversion.
    /// </summary>
    internal unsafe static void ffg(aka* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontInfoProxy managedObj)
    {
        if ((byte)((*(long*)nativeObj == 0L ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            ezr(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Copies the 32-bit value as is, with no range or sign adjustment.
    /// </summary>
    internal unsafe static void ffi(int* nativeObj, ref int managedObj)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Converts an akh holder to a list of ExportFontKeyProxy by calling fky with a
    /// default-initialized _api_proxytype_tag_arr value.
    /// </summary>
    internal unsafe static void ffj(akh* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportFontKeyProxy> managedObj)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        fky(nativeObj, ref managedObj, tag);
    }

    /// <summary>
    /// The ExportFontInfoProxy list counterpart of ffj, handing the aki holder and a default tag to
    /// fkz.
    /// </summary>
    internal unsafe static void ffk(aki* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportFontInfoProxy> managedObj)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        fkz(nativeObj, ref managedObj, tag);
    }

    /// <summary>
    /// Forwards the native font-table iterator pointer unchanged to fad, which fills in the proxy.
    /// </summary>
    internal unsafe static void ffl(ExportFontTableIterator* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportFontTableIteratorProxy managedObj)
    {
        fad(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Empty test for the ako holder. It returns true when the holder never held a pointer and also
    /// after fay has moved its pointer into a proxy and zeroed the slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ffm(ako* x, void* unused)
    {
        return (byte)((*(long*)x == 0L ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Empty test for the akn holder that fbb clears. It returns true once the key has passed to
    /// its proxy, or for a holder that started at zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ffn(akn* x, void* unused)
    {
        return (byte)((*(long*)x == 0L ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Enum values cross as raw 32-bit integers with no range check, so a proxy value with no
    /// matching native member is written unchanged. convParam is ignored.
    /// </summary>
    internal unsafe static void ffp(ref Autodesk.Revit.Proxy.DB.ModifierTypeProxy managedObj, ModifierType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// The reverse cast is equally unchecked: a native value of 7 becomes ModifierTypeProxy 7
    /// whether or not any member has that value.
    /// </summary>
    internal unsafe static void ffq(ModifierType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.ModifierTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.ModifierTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Writes the SpecialTypeProxy value as a raw int into the native enum slot. convParam is
    /// unused.
    /// </summary>
    internal unsafe static void ffs(ref Autodesk.Revit.Proxy.DB.SpecialTypeProxy managedObj, SpecialType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// Reads the native SpecialType slot as an int and casts it to the proxy enum without
    /// validation.
    /// </summary>
    internal unsafe static void fft(SpecialType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.SpecialTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.SpecialTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Reads the LayerCategoryType slot as an int and casts it to the proxy enum. Unknown values
    /// pass through unchanged.
    /// </summary>
    internal unsafe static void ffv(LayerCategoryType.Enum* nativeObj, ref Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy)(*(int*)nativeObj);
    }

    /// <summary>
    /// Stores the LayerCategoryTypeProxy value as a raw int. No check is made against the native
    /// members.
    /// </summary>
    internal unsafe static void ffw(ref Autodesk.Revit.Proxy.DB.LayerCategoryTypeProxy managedObj, LayerCategoryType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    /// <summary>
    /// A plain int copy. convParam is never consulted, so no option can reject a value.
    /// </summary>
    internal unsafe static void ffx(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// Passes the LayerModifierProxy by value to fbh, which applies the null and AllowNull rules.
    /// </summary>
    internal unsafe static void ffy(ref Autodesk.Revit.Proxy.DB.LayerModifierProxy managedObj, LayerModifier** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fbh(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Converts the akr holder into a list of LayerModifierProxy through flh, using a default tag
    /// value. fbq is the routine that zeroes such a holder.
    /// </summary>
    internal unsafe static void ffz(akr* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.LayerModifierProxy> managedObj)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        flh(nativeObj, ref managedObj, tag);
    }

    /// <summary>
    /// Fills the akr holder from a managed list through flg. convParam is forwarded so that flg can
    /// apply its options.
    /// </summary>
    internal unsafe static void fga(ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.LayerModifierProxy> managedObj, akr* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        flg(ref managedObj, nativeObj, convParam, tag);
    }

    /// <summary>
    /// Tests the holder before calling fbb, which repeats the same zero test. Either way a zero
    /// holder yields null and stays unchanged.
    /// </summary>
    internal unsafe static void fgc(akn* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj)
    {
        if ((byte)((*(long*)nativeObj == 0L ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            fbb(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Null-aware entry to fay for the ako holder. A zero slot gives null without calling fay.
    /// </summary>
    internal unsafe static void fgd(ako* nativeObj, ref Autodesk.Revit.Proxy.DB.ExportLayerInfoProxy managedObj)
    {
        if ((byte)((*(long*)nativeObj == 0L ? 1 : 0)) != 0)
        {
            managedObj = null;
        }
        else
        {
            fay(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Passes the ExportLayerKeyProxy by value to fbc, so the caller's variable is not reassigned.
    /// </summary>
    internal unsafe static void fgf(ref Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy managedObj, ExportLayerKey** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        fbc(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Converts the aks holder to a list of ExportLayerKeyProxy through fll, passing a
    /// default-initialized tag value.
    /// </summary>
    internal unsafe static void fgg(aks* nativeObj, ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ExportLayerKeyProxy> managedObj)
    {
        _api_proxytype_tag_arr tag = default(_api_proxytype_tag_arr);
        fll(nativeObj, ref managedObj, tag);
    }
}
