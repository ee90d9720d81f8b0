// Stand-in for the native host application (a plain stand-in, not a rebuild): its objects'
// destructors and class deletes, the weak links proxies hold to host objects, the discarded-objects
// hospice, and the runtime-class base lookup. A destructor only marks its object destroyed, so
// links to it read null; the hospice keeps what it is handed until the host drains it.
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// Addresses whose object a host destructor has run on, until new hands the address out again.
    /// </summary>
    internal static readonly HashSet<nint> DestroyedObjects = new HashSet<nint>();

    /// <summary>
    /// The host's hospice handle; null until the host installs one.
    /// </summary>
    internal static unsafe void* HospiceHandle;

    /// <summary>
    /// Whether the host lets a finalizer delete a native object directly.
    /// </summary>
    internal static bool DirectDeleteAllowed;

    private static readonly List<(nint Object, ulong Size)> s_discarded = new List<(nint, ulong)>();

    private static unsafe void HostDestroy(void* p)
    {
        lock (HeapBlocks)
        {
            DestroyedObjects.Add((nint)p);
        }
    }

    internal static unsafe void gcj(ExportFontTableIterator* self) => HostDestroy(self);

    internal static unsafe void gdf(ExportLayerTableIterator* self) => HostDestroy(self);

    internal static unsafe void gdq(ExportLinetypeTableIterator* self) => HostDestroy(self);

    internal static unsafe void gec(ExportLineweightTableIterator* self) => HostDestroy(self);

    internal static unsafe void gen(ExportPatternTableIterator* self) => HostDestroy(self);

    internal static unsafe void geo(ImportIFCOptions* self) => HostDestroy(self);

    internal static unsafe void gkr(ExportFontTable* self) => HostDestroy(self);

    internal static unsafe void ghx(ExportLinetypeTable* self) => HostDestroy(self);

    internal static unsafe void ggy(ExportLineweightTable* self) => HostDestroy(self);

    internal static unsafe void gfw(ExportPatternTable* self) => HostDestroy(self);

    internal static unsafe void gdg(ExportLayerTable* self) => HostDestroy(self);

    internal static unsafe void gln(ExportFontKey* self) => HostDestroy(self);

    internal static unsafe void glm(ExportFontInfo* self) => HostDestroy(self);

    internal static unsafe void gdc(ExportLayerKey* self) => HostDestroy(self);

    internal static unsafe void gde(ExportLayerInfo* self) => HostDestroy(self);

    internal static unsafe void gdd(LayerModifier* self) => HostDestroy(self);

    internal static unsafe void gim(ExportLinetypeKey* self) => HostDestroy(self);

    internal static unsafe void gil(ExportLinetypeInfo* self) => HostDestroy(self);

    internal static unsafe void ghl(ExportLineweightKey* self) => HostDestroy(self);

    internal static unsafe void ghk(ExportLineweightInfo* self) => HostDestroy(self);

    internal static unsafe void ggm(ExportPatternKey* self) => HostDestroy(self);

    internal static unsafe void ggl(ExportPatternInfo* self) => HostDestroy(self);

    internal static unsafe void gch(ForgeTypeId* self) => HostDestroy(self);

    internal static unsafe void gbt(ApplicationException* self) => HostDestroy(self);

    // The host classes' own operator delete.
    internal static unsafe void gbz(void* p) => delete(p);

    internal static unsafe void gcc(void* p) => delete(p);

    internal static unsafe void gcg(void* p) => delete(p);

    internal static unsafe void gcl(void* p) => delete(p);

    internal static unsafe void gco(void* p) => delete(p);

    internal static unsafe void gcs(void* p) => delete(p);

    internal static unsafe void gdb(void* p) => delete(p);

    internal static unsafe void gdi(void* p) => delete(p);

    internal static unsafe void gdl(void* p) => delete(p);

    internal static unsafe void gdp(void* p) => delete(p);

    internal static unsafe void gds(void* p) => delete(p);

    internal static unsafe void gdx(void* p) => delete(p);

    internal static unsafe void geb(void* p) => delete(p);

    internal static unsafe void gee(void* p) => delete(p);

    internal static unsafe void gei(void* p) => delete(p);

    internal static unsafe void gem(void* p) => delete(p);

    /// <summary>
    /// Makes an eight-byte link to a host object, freed through DeleteProxyLink.
    /// </summary>
    internal static unsafe ajj* MakeProxyLink(void* target)
    {
        var link = (ajj*)@new(8);
        *(void**)link = target;
        return link;
    }

    /// <summary>
    /// The linked object, or null once it is destroyed or the link is torn down.
    /// </summary>
    internal static unsafe void* gew(ProxyLink* link)
    {
        void* target = *(void**)link;
        lock (HeapBlocks)
        {
            return DestroyedObjects.Contains((nint)target) ? null : target;
        }
    }

    internal static unsafe void glg(ProxyLink* link)
    {
        *(void**)link = null;
    }

    internal static unsafe void* gle()
    {
        return HospiceHandle;
    }

    internal static unsafe DiscardedObjectsHospice* gci(void* handle)
    {
        return (DiscardedObjectsHospice*)handle;
    }

    internal static bool gld()
    {
        return DirectDeleteAllowed;
    }

    /// <summary>
    /// Hands an object of size bytes to the hospice, which destroys and frees it when drained.
    /// </summary>
    internal static unsafe void DiscardToHospice(DiscardedObjectsHospice* hospice, void* obj, ulong size)
    {
        lock (s_discarded)
        {
            s_discarded.Add(((nint)obj, size));
        }
    }

    internal static unsafe void ffd(DiscardedObjectsHospice* hospice, ExportFontTableIterator* obj) => DiscardToHospice(hospice, obj, 32ul);

    internal static unsafe void fgb(DiscardedObjectsHospice* hospice, ExportLayerTableIterator* obj) => DiscardToHospice(hospice, obj, 32ul);

    internal static unsafe void fgu(DiscardedObjectsHospice* hospice, ExportLinetypeTableIterator* obj) => DiscardToHospice(hospice, obj, 32ul);

    internal static unsafe void fhl(DiscardedObjectsHospice* hospice, ExportLineweightTableIterator* obj) => DiscardToHospice(hospice, obj, 32ul);

    internal static unsafe void fie(DiscardedObjectsHospice* hospice, ExportPatternTableIterator* obj) => DiscardToHospice(hospice, obj, 32ul);

    internal static unsafe void fim(DiscardedObjectsHospice* hospice, ImportIFCOptions* obj) => DiscardToHospice(hospice, obj, 32ul);

    /// <summary>
    /// The host's drain of its hospice: destroys and frees every object handed to it; returns
    /// how many there were.
    /// </summary>
    internal static unsafe int DrainHospice()
    {
        lock (s_discarded)
        {
            foreach (var (obj, size) in s_discarded)
            {
                HostDestroy((void*)obj);
                delete((void*)obj, size);
            }

            int count = s_discarded.Count;
            s_discarded.Clear();
            return count;
        }
    }

    /// <summary>
    /// A runtime class's base: the class's first word.
    /// </summary>
    internal static unsafe ARuntimeClass* gfe(ARuntimeClass* pClass)
    {
        return *(ARuntimeClass**)pClass;
    }
}
