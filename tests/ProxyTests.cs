/*
 * Exercises the native-object proxies against Module1's process-wide bookkeeping. Module1.@new
 * hands out blocks tracked in HeapBlocks, and each destructor run is recorded in DestroyedObjects.
 * Each test builds native objects, wraps them through constructors, creator functions or
 * converters, then checks who destroys and frees each block: Dispose, finalization, a hospice
 * drain, or the host invalidating the object. The finalizer test sets HospiceHandle and
 * DirectDeleteAllowed and puts both back to null and false in a finally block, so later tests
 * start from the defaults.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

// The stand-in host and the module's own state are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Jobs 1 to 3: iterator proxies, the IFC import options proxy, and the info, key, modifier and
/// table proxies with their converters.
/// </summary>
public unsafe class ProxyTests
{
    /// <summary>
    /// True once Module1 has recorded a destructor run at this address. An address can be destroyed
    /// yet still allocated, as the deleting-destructor test shows with flag 0.
    /// </summary>
    internal static bool IsDestroyed(void* p) => Module1.DestroyedObjects.Contains((nint)p);

    internal static bool IsAllocated(void* p) => Module1.HeapBlocks.ContainsKey((nint)p);

    /// <summary>
    /// Each iterator proxy made by its converter owns the raw iterator. It hands back the same
    /// pointer, destroys and frees the iterator on Dispose, and throws with the native type name on
    /// any later access.
    /// </summary>
    [Fact]
    public void IteratorProxiesOwnTheirIteratorUntilDisposed()
    {
        // The sizes passed to @new are block sizes only; this test never reads the iterators'
        // contents.
        var font = (ExportFontTableIterator*)Module1.@new(32);
        var layer = (ExportLayerTableIterator*)Module1.@new(32);
        var linetype = (ExportLinetypeTableIterator*)Module1.@new(32);
        var lineweight = (ExportLineweightTableIterator*)Module1.@new(32);
        var pattern = (ExportPatternTableIterator*)Module1.@new(32);
        ExportFontTableIteratorProxy fontProxy = null;
        ExportLayerTableIteratorProxy layerProxy = null;
        ExportLinetypeTableIteratorProxy linetypeProxy = null;
        ExportLineweightTableIteratorProxy lineweightProxy = null;
        ExportPatternTableIteratorProxy patternProxy = null;
        // ffl fills the font iterator proxy, like the four named converters below fill theirs.
        Module1.ffl(font, ref fontProxy);
        Module1.ConvertExportLayerTableIteratorToManaged(layer, ref layerProxy);
        Module1.ConvertExportLinetypeTableIteratorToManaged(linetype, ref linetypeProxy);
        Module1.ConvertExportLineweightTableIteratorToManaged(lineweight, ref lineweightProxy);
        Module1.ConvertExportPatternTableIteratorToManaged(pattern, ref patternProxy);

        Assert.True(fontProxy.getNativeObjectAsExportFontTableIterator() == font);
        Assert.True(layerProxy.getNativeObjectAsExportLayerTableIterator() == layer);
        Assert.True(linetypeProxy.getNativeObjectAsExportLinetypeTableIterator() == linetype);
        Assert.True(lineweightProxy.getNativeObjectAsExportLineweightTableIterator() == lineweight);
        Assert.True(patternProxy.getNativeObjectAsExportPatternTableIterator() == pattern);

        // Each proxy is disposed twice, so a second Dispose must not throw.
        foreach (IDisposable proxy in new IDisposable[] { fontProxy, layerProxy, linetypeProxy, lineweightProxy, patternProxy })
        {
            proxy.Dispose();
            proxy.Dispose();
        }

        // After disposal all five iterators must be both destroyed and freed.
        foreach (void* p in new void*[] { font, layer, linetype, lineweight, pattern })
        {
            Assert.True(IsDestroyed(p));
            Assert.False(IsAllocated(p));
        }

        // The message names the native type without the Proxy suffix, which ties each proxy to its
        // own type.
        var ex = Assert.Throws<InvalidObjectExceptionProxy>(() => { fontProxy.getNativeObjectAsExportFontTableIterator(); });
        Assert.Equal("Cannot access disposed object of type ExportFontTableIterator.", ex.Message);
        ex = Assert.Throws<InvalidObjectExceptionProxy>(() => { patternProxy.getNativeObjectAsExportPatternTableIterator(); });
        Assert.Equal("Cannot access disposed object of type ExportPatternTableIterator.", ex.Message);
    }

    /// <summary>
    /// A null native pointer makes the converter set the ref proxy to null.
    /// </summary>
    [Fact]
    public void NullIteratorGivesNoProxy()
    {
        // The proxy starts non-null, which shows that fbe overwrites the reference rather than
        // leaving it as it was.
        var proxy = new ExportLayerTableIteratorProxy(null, true);
        Module1.fbe(null, ref proxy);
        Assert.Null(proxy);
    }

    /// <summary>
    /// Runs a full collection and waits for finalizers, so proxies that are already unreachable
    /// have been finalized before the next assertion.
    /// </summary>
    private static void Collect()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Makes an owning iterator proxy and a proxy referring to the host's options, and keeps
    /// neither, so the next collection finalizes them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Abandon(nint iterator, nint options)
    {
        // NoInlining keeps both proxies confined to this frame, so nothing in the caller keeps
        // them reachable when Collect runs.
        new ExportLinetypeTableIteratorProxy((ExportLinetypeTableIterator*)iterator, true);
        ImportIFCOptionsProxy proxy = null;
        Module1.ConvertImportIFCOptionsToManaged((ImportIFCOptions*)options, ref proxy);
    }

    /// <summary>
    /// While a hospice handle is set, owning proxies released through the finalizer path queue
    /// their objects for DrainHospice. With no hospice but DirectDeleteAllowed, the object is
    /// destroyed and freed at once. With neither, the object stays allocated, yet the proxy still
    /// refuses access.
    /// </summary>
    [Fact]
    public void FinalizerPathUsesTheHospiceThenDirectDeleteElseLeavesTheObject()
    {
        try
        {
            // Collecting first keeps finalizers left over from earlier tests from changing the
            // block counts below.
            Collect();
            // Setting a non-null handle switches release from deleting to queuing.
            Module1.HospiceHandle = Module1.@new(8);
            var handed = (ExportLinetypeTableIterator*)Module1.@new(32);
            var shared = (ImportIFCOptions*)Module1.@new(32);
            // Say the count is N. The converter inside Abandon adds one block (N + 1, as the
            // import options test shows), and finalizing that proxy frees it again, giving N. The
            // handed iterator is queued rather than freed, so it adds nothing.
            int blocks = Module1.HeapBlocks.Count;
            Abandon((nint)handed, (nint)shared);
            Collect();
            Assert.Equal(blocks, Module1.HeapBlocks.Count);
            var options = (ImportIFCOptions*)Module1.@new(32);
            // Calling ReleaseUnmanagedResources(false) directly takes the same path as the
            // finalizer, so options and key join handed in the hospice.
            new ImportIFCOptionsProxy(options, true).ReleaseUnmanagedResources(false);
            var key = (ExportPatternKey*)Module1.@new(24);
            new ExportPatternKeyProxy(key, true).ReleaseUnmanagedResources(false);
            Assert.False(IsDestroyed(handed));
            Assert.True(IsAllocated(handed));
            // Exactly three objects were queued: handed, options and key. shared is not among them
            // because the converter's proxy only referred to it.
            Assert.Equal(3, Module1.DrainHospice());
            Assert.True(IsDestroyed(handed) && IsDestroyed(options) && IsDestroyed(key));
            Assert.False(IsAllocated(handed) || IsAllocated(options) || IsAllocated(key));
            Assert.False(IsDestroyed(shared));
            // No proxy owned shared, so the test frees it itself.
            Module1.delete(shared);

            // Once the hospice handle is deleted and cleared, direct delete is the only route left
            // for release.
            Module1.delete(Module1.HospiceHandle);
            Module1.HospiceHandle = null;
            Module1.DirectDeleteAllowed = true;
            var deleted = (ExportLineweightTableIterator*)Module1.@new(32);
            new ExportLineweightTableIteratorProxy(deleted, true).ReleaseUnmanagedResources(false);
            Assert.True(IsDestroyed(deleted));
            Assert.False(IsAllocated(deleted));

            // With neither route available, release leaves the object undestroyed and allocated,
            // and the test must delete it by hand.
            Module1.DirectDeleteAllowed = false;
            var left = (ExportLayerTableIterator*)Module1.@new(32);
            var proxy = new ExportLayerTableIteratorProxy(left, true);
            proxy.ReleaseUnmanagedResources(false);
            Assert.False(IsDestroyed(left));
            Assert.True(IsAllocated(left));
            Assert.Throws<InvalidObjectExceptionProxy>(() => { proxy.getNativeObjectAsExportLayerTableIterator(); });
            Module1.delete(left);
        }
        finally
        {
            // The reset sits in finally so that a failed assertion cannot leave the hospice or
            // direct delete switched on for later tests.
            Module1.HospiceHandle = null;
            Module1.DirectDeleteAllowed = false;
        }
    }

    /// <summary>
    /// The creator with true gives an owning proxy that destroys and frees its object on Dispose.
    /// The converter gives a proxy that only refers to the host's object and becomes invalid once
    /// geo is called on that object.
    /// </summary>
    [Fact]
    public void ImportOptionsProxyOwnsOrRefersToTheHostsObject()
    {
        var owned = (ImportIFCOptions*)Module1.@new(32);
        var ownedProxy = (ImportIFCOptionsProxy)Module1.ImportIFCOptionsProxy_ImportIFCOptions_Creator(owned, true);
        Assert.True(ownedProxy.IsValidObject);
        Assert.True(ownedProxy.getNativeObjectAsImportIFCOptions() == owned);
        ownedProxy.Dispose();
        Assert.False(ownedProxy.IsValidObject);
        Assert.True(IsDestroyed(owned));
        Assert.False(IsAllocated(owned));

        var shared = (ImportIFCOptions*)Module1.@new(32);
        int blocks = Module1.HeapBlocks.Count;
        ImportIFCOptionsProxy proxy = null;
        Module1.ConvertImportIFCOptionsToManaged(shared, ref proxy);
        // The converter allocates one block of its own, so the count goes from N to N + 1 while
        // shared itself is unchanged.
        Assert.Equal(blocks + 1, Module1.HeapBlocks.Count);
        Assert.True(proxy.IsValidObject);
        Assert.True(proxy.getNativeObjectAsImportIFCOptions() == shared);

        Module1.geo(shared);
        Assert.False(proxy.IsValidObject);
        var ex = Assert.Throws<InvalidObjectExceptionProxy>(() => { proxy.getNativeObjectAsImportIFCOptions(); });
        Assert.Equal("Cannot access disposed object of type ImportIFCOptions.", ex.Message);

        proxy.Dispose();
        // Dispose frees only the converter's block, bringing the count back to N, and leaves
        // shared allocated.
        Assert.Equal(blocks, Module1.HeapBlocks.Count);
        Assert.True(IsAllocated(shared));
        Module1.delete(shared);
    }

    /// <summary>
    /// Shared body for the holder converters. A TBox whose first pointer-sized field holds the
    /// object is converted, the holder must then read zero, and the proxy must own the object.
    /// Converting the now-empty holder again yields a null proxy.
    /// </summary>
    private static void MovesHolderObject<TBox, TProxy>(delegate*<TBox*, ref TProxy, void> convert, ulong size)
        where TBox : unmanaged
        where TProxy : class, IDisposable
    {
        // Only the first pointer-sized field of box is written, and the test reads back those same
        // eight bytes as a long.
        TBox box;
        void* p = Module1.@new(size);
        *(void**)&box = p;
        TProxy proxy = null;
        convert(&box, ref proxy);
        Assert.NotNull(proxy);
        Assert.Equal(0L, *(long*)&box);
        proxy.Dispose();
        Assert.True(IsDestroyed(p));
        Assert.False(IsAllocated(p));

        // The holder is now zero, so converting again replaces the disposed proxy with null.
        convert(&box, ref proxy);
        Assert.Null(proxy);
    }

    /// <summary>
    /// With the owner tag, the converter takes the pointer out of the holder.
    /// ExportFontInfoManagedToNative then writes that same pointer to a slot while the proxy keeps
    /// ownership, since the later Dispose still destroys it.
    /// </summary>
    [Fact]
    public void HolderObjectMovesIntoAnOwningProxy()
    {
        var holder = default(aka);
        var info = (ExportFontInfo*)Module1.@new(16);
        *(ExportFontInfo**)&holder = info;
        ExportFontInfoProxy proxy = null;
        Module1.ConvertExportFontInfoToManaged(&holder, ref proxy, default(_api_proxytype_tag_owner));
        Assert.Equal(0L, *(long*)&holder);

        ExportFontInfo* slot = null;
        Module1.ExportFontInfoManagedToNative(proxy, &slot, null);
        Assert.True(slot == info);
        proxy.Dispose();
        Assert.True(IsDestroyed(info));
        Assert.False(IsAllocated(info));

        // A raw pointer becomes the proxy's object, and the object's own bytes stay as they were.
        var layerInfo = (ExportLayerInfo*)Module1.@new(64);
        var layerKey = (ExportLayerKey*)Module1.@new(24);
        *(long*)layerInfo = 7;
        *(long*)layerKey = 8;
        ExportLayerInfoProxy infoProxy = null;
        ExportLayerKeyProxy keyProxy = null;
        // jav and jaw take raw pointers rather than holders, so there is nothing to zero. The
        // values 7 and 8 are only marks to read back afterwards.
        Module1.jav(layerInfo, ref infoProxy);
        Module1.jaw(layerKey, ref keyProxy);
        Assert.True(infoProxy.getNativeObjectAsExportLayerInfo() == layerInfo);
        Assert.True(keyProxy.getNativeObjectAsExportLayerKey() == layerKey);
        Assert.Equal(7L, *(long*)layerInfo);
        Assert.Equal(8L, *(long*)layerKey);
        infoProxy.Dispose();
        keyProxy.Dispose();
        // Dispose frees both objects, so these raw-pointer proxies own them.
        Assert.False(IsAllocated(layerInfo) || IsAllocated(layerKey));
    }

    [Fact]
    public void EveryHolderConverterMovesTheObjectAndZeroesTheHolder()
    {
        MovesHolderObject<aka, ExportFontInfoProxy>(&Module1.ezr, 16);
        MovesHolderObject<ajz, ExportFontKeyProxy>(&Module1.ezy, 16);
        MovesHolderObject<akm, LayerModifierProxy>(&Module1.fbg, 24);
        MovesHolderObject<akn, ExportLayerKeyProxy>(&Module1.fbb, 24);
        MovesHolderObject<ako, ExportLayerInfoProxy>(&Module1.fay, 64);
        MovesHolderObject<aku, ExportLinetypeKeyProxy>(&Module1.fcd, 16);
        MovesHolderObject<akv, ExportLinetypeInfoProxy>(&Module1.fby, 16);
        MovesHolderObject<akz, ExportLineweightKeyProxy>(&Module1.fda, 16);
        MovesHolderObject<ala, ExportLineweightInfoProxy>(&Module1.fcv, 16);
        MovesHolderObject<ale, ExportPatternKeyProxy>(&Module1.fdx, 24);
        MovesHolderObject<alf, ExportPatternInfoProxy>(&Module1.fds, 16);
    }

    /// <summary>
    /// With a null proxy, a null parameter leaves the slot unchanged, AllowNull writes null, and
    /// Default throws ArgumentNullExceptionProxy carrying the parameter's name and message.
    /// </summary>
    [Fact]
    public void ManagedToNativeNullRules()
    {
        // The slot starts non-null so the next assertion can show that faz left it alone.
        var slot = (ExportLayerInfo*)0x1234;
        Module1.faz(null, &slot, null);
        Assert.True(slot == (ExportLayerInfo*)0x1234);
        Module1.faz(null, &slot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "info", "unused"));
        Assert.True(slot == null);
        var ex = Assert.Throws<ArgumentNullExceptionProxy>(() =>
        {
            ExportLayerInfo* s = null;
            Module1.faz(null, &s, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "layerInfo", "layerInfo may not be null"));
        });
        Assert.Equal("layerInfo", ex.ParamName);
        // The check is StartsWith, so the exception message may carry more text after the given
        // one.
        Assert.StartsWith("layerInfo may not be null", ex.Message);

        var keySlot = (ExportFontKey*)0x1234;
        Module1.ExportFontKeyManagedToNative(null, &keySlot, null);
        Assert.True(keySlot == (ExportFontKey*)0x1234);
        Module1.ExportFontKeyManagedToNative(null, &keySlot, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "key", "unused"));
        Assert.True(keySlot == null);
        ex = Assert.Throws<ArgumentNullExceptionProxy>(() =>
        {
            ExportFontKey* s = null;
            ExportFontKeyProxy none = null;
            // fey takes the proxy by ref and, with a null proxy and Default, throws just as faz
            // does.
            Module1.fey(ref none, &s, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "fontKey", "no key"));
        });
        Assert.Equal("fontKey", ex.ParamName);
    }

    /// <summary>
    /// Info and key creators throw InternalExceptionProxy, naming the proxy type, when asked for a
    /// non-owning proxy. Table creators accept both, and only the owning table proxy destroys its
    /// table on Dispose.
    /// </summary>
    [Fact]
    public void InfoAndKeyCreatorsRefuseBorrowedObjectsTableCreatorsDoNot()
    {
        var key = (ExportLinetypeKey*)Module1.@new(16);
        var ex = Assert.Throws<InternalExceptionProxy>(() => Module1.ExportLinetypeKeyProxy_ExportLinetypeKey_Creator(key, false));
        Assert.Contains("ExportLinetypeKeyProxy", ex.Message);
        // Reusing the key's block is enough here because the test only checks that a borrowed
        // pointer is refused.
        Assert.Throws<InternalExceptionProxy>(() => Module1.ExportFontInfoProxy_ExportFontInfo_Creator((ExportFontInfo*)key, false));
        var keyProxy = (ExportLinetypeKeyProxy)Module1.ExportLinetypeKeyProxy_ExportLinetypeKey_Creator(key, true);
        Assert.True(keyProxy.getNativeObjectAsExportLinetypeKey() == key);
        keyProxy.Dispose();

        var table = (ExportFontTable*)Module1.@new(64);
        var borrowed = (ExportFontTableProxy)Module1.ExportFontTableProxy_ExportFontTable_Creator(table, false);
        Assert.True(borrowed.IsValidObject);
        // Disposing a borrowed table proxy leaves the table untouched, so the same table can then
        // be wrapped by an owner.
        borrowed.Dispose();
        Assert.False(IsDestroyed(table));

        var owner = (ExportFontTableProxy)Module1.ExportFontTableProxy_ExportFontTable_Creator(table, true);
        Assert.True(owner.IsValidObject);
        owner.Dispose();
        Assert.False(owner.IsValidObject);
        Assert.True(IsDestroyed(table));
        Assert.False(IsAllocated(table));

        var pattern = (ExportPatternTable*)Module1.@new(88);
        var referring = (ExportPatternTableProxy)Module1.ExportPatternTableProxy_ExportPatternTable_Creator(pattern, false);
        // gfw on the pattern table invalidates the referring proxy. After Dispose, the test
        // deletes the table itself.
        Module1.gfw(pattern);
        Assert.False(referring.IsValidObject);
        referring.Dispose();
        Module1.delete(pattern);
    }

    /// <summary>
    /// Get reads the box's pointer, and Release returns it and zeroes the box. Destroy on an empty
    /// box does nothing, while Destroy on a full box destroys, frees and zeroes it. A third Destroy
    /// on the zeroed box must not throw.
    /// </summary>
    [Fact]
    public void HolderBoxReleaseGetAndDestroy()
    {
        var box = default(alf);
        var info = (ExportPatternInfo*)Module1.@new(16);
        *(ExportPatternInfo**)&box = info;
        Assert.True(Module1.GetExportPatternInfo(&box) == info);
        Assert.True(Module1.ReleaseExportPatternInfo(&box) == info);
        Assert.Equal(0L, *(long*)&box);
        Module1.DestroyExportPatternInfo(&box);
        // Release handed the object out, so Destroy on the now-empty box leaves the object alive.
        Assert.False(IsDestroyed(info));

        *(ExportPatternInfo**)&box = info;
        Module1.DestroyExportPatternInfo(&box);
        Assert.Equal(0L, *(long*)&box);
        Assert.True(IsDestroyed(info));
        Assert.False(IsAllocated(info));
        Module1.DestroyExportPatternInfo(&box);

        // Iterator boxes use the same Destroy pattern: the iterator is destroyed and freed.
        var iteratorBox = default(akb);
        var iterator = (ExportFontTableIterator*)Module1.@new(32);
        *(ExportFontTableIterator**)&iteratorBox = iterator;
        Module1.DestroyExportFontTableIterator(&iteratorBox);
        Assert.True(IsDestroyed(iterator));
        Assert.False(IsAllocated(iterator));
    }

    /// <summary>
    /// Bit value 1 in the flags frees the block after destroying the object. With 0, the destructor
    /// runs, the block stays allocated, and the same pointer is returned. 4 alone keeps the
    /// iterator's block, while 5 (that is, 4 plus 1) frees it.
    /// </summary>
    [Fact]
    public void DeletingDestructorsHonourTheFlagBits()
    {
        var kept = (LayerModifier*)Module1.@new(24);
        Assert.True(Module1.fbj(kept, 0) == kept);
        Assert.True(IsDestroyed(kept));
        Assert.True(IsAllocated(kept));

        // kept was already destroyed with flag 0, and this call with flag 1 releases its block.
        Module1.fbj(kept, 1);
        Assert.False(IsAllocated(kept));

        var sized = (ExportLayerInfo*)Module1.@new(64);
        Module1.fbn(sized, 5);
        Assert.False(IsAllocated(sized));

        var iterator = (ExportLayerTableIterator*)Module1.@new(32);
        Module1.fbr(iterator, 4);
        Assert.True(IsAllocated(iterator));
        Module1.fbr(iterator, 5);
        Assert.False(IsAllocated(iterator));

        var key = (ExportFontKey*)Module1.@new(16);
        Module1.ExportFontKeyDeletingDestructor(key, 5);
        Assert.False(IsAllocated(key));
    }
}
