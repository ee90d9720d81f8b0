/*
 * Checks that native host vectors, enums, numbers and strings convert to and from their managed
 * forms, and that the handle boxes keeping GC handles in native memory copy and free correctly.
 * MakeVector fills a vector's three words over freshly allocated elements and returns the host
 * objects it stored, in element order. The generic helper and the list tests compare those objects
 * with the first word of each resulting proxy's native object. Enum and number tests pass raw ints
 * across through pointer casts, string tests round-trip through an AString, and handle tests read
 * a box's first word back as a GCHandle through Target.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

/// <summary>
/// Jobs 4 to 6: lists, enums, numbers and strings, and the managed handle boxes.
/// </summary>
public unsafe class ConversionTests
{
    /// <summary>
    /// A native vector of count elements of elementSize bytes whose first words point to new host
    /// objects, which are returned in order.
    /// </summary>
    private static nint[] MakeVector(void* vector, int count, ulong elementSize)
    {
        // The buffer holds count elements back to back, and only each element's first word is
        // written; with count 3 and elementSize 16 those words sit at byte offsets 0, 16 and 32.
        var first = (byte*)Module1.@new((ulong)count * elementSize);
        var objects = new nint[count];
        for (int k = 0; k < count; k++)
        {
            // Each element gets its own new host object, so the address later found in a proxy
            // shows which element it came from.
            objects[k] = (nint)Module1.@new(elementSize);
            *(nint*)(first + (ulong)k * elementSize) = objects[k];
        }

        ((byte**)vector)[0] = first;
        ((byte**)vector)[1] = first + (ulong)count * elementSize;
        ((byte**)vector)[2] = first + (ulong)count * elementSize;
        // The vector's three words were set to the buffer start and, twice, its end, so the vector
        // is exactly full; the returned addresses follow element order.
        return objects;
    }

    /// <summary>
    /// Shared body for every vector kind: it builds a three-element vector, lets convert fill a new
    /// list, and reads each proxy's native object through pointerOf, so the kinds differ only in
    /// element size and accessor.
    /// </summary>
    private static void ConvertsEveryElementInOrder<TVector, TProxy>(delegate*<TVector*, ref IList<TProxy>, void> convert, ulong elementSize, Func<TProxy, nint> pointerOf)
        where TVector : unmanaged
        where TProxy : class, IDisposable
    {
        // TVector only serves as raw space for the three pointer words MakeVector writes, so it
        // needs at least 24 bytes.
        TVector vector;
        var objects = MakeVector(&vector, 3, elementSize);
        // The list starts null, so the conversion must create the list it fills; indexing it
        // afterwards would throw otherwise.
        IList<TProxy> list = null;
        convert(&vector, ref list);
        // The first word of each proxy's native object must equal the host object in the matching
        // element, so one array comparison checks count, order and content together.
        Assert.Equal(objects, new[] { *(nint*)pointerOf(list[0]), *(nint*)pointerOf(list[1]), *(nint*)pointerOf(list[2]) });
        foreach (var proxy in list)
        {
            proxy.Dispose();
        }
    }

    [Fact]
    public void NativeVectorBecomesAListOfProxiesInOrder()
    {
        // akh only provides raw space for the vector's three words.
        akh vector;
        var objects = MakeVector(&vector, 2, 16);
        IList<ExportFontKeyProxy> list = null;
        Module1.ffj(&vector, ref list);
        Assert.Equal(2, list.Count);
        Assert.Equal(objects[0], *(nint*)list[0].getNativeObjectAsExportFontKey());
        Assert.Equal(objects[1], *(nint*)list[1].getNativeObjectAsExportFontKey());
        // After the conversion the vector still begins with the first element's host object, so
        // converting does not clear or move that element.
        Assert.Equal(objects[0], **(nint**)&vector);
        list[0].Dispose();
        list[1].Dispose();
    }

    [Fact]
    public void EveryVectorKindConvertsEachElementInOrder()
    {
        // Element sizes differ per kind (16, 24 or 64 bytes); a wrong size would put every element
        // after the first at the wrong offset.
        ConvertsEveryElementInOrder<aki, ExportFontInfoProxy>(&Module1.ffk, 16, p => (nint)p.getNativeObjectAsExportFontInfo());
        ConvertsEveryElementInOrder<akr, LayerModifierProxy>(&Module1.ffz, 24, p => (nint)p.getNativeObjectAsLayerModifier());
        ConvertsEveryElementInOrder<aks, ExportLayerKeyProxy>(&Module1.fgg, 24, p => (nint)p.getNativeObjectAsExportLayerKey());
        ConvertsEveryElementInOrder<akt, ExportLayerInfoProxy>(&Module1.ConvertExportLayerInfoArrayToManaged, 64, p => (nint)p.getNativeObjectAsExportLayerInfo());
        ConvertsEveryElementInOrder<akx, ExportLinetypeKeyProxy>(&Module1.ConvertExportLinetypeKeyArrayToManaged, 16, p => (nint)p.getNativeObjectAsExportLinetypeKey());
        ConvertsEveryElementInOrder<aky, ExportLinetypeInfoProxy>(&Module1.ConvertExportLinetypeInfoArrayToManaged, 16, p => (nint)p.getNativeObjectAsExportLinetypeInfo());
        ConvertsEveryElementInOrder<alc, ExportLineweightKeyProxy>(&Module1.ConvertExportLineweightKeyArrayToManaged, 16, p => (nint)p.getNativeObjectAsExportLineweightKey());
        ConvertsEveryElementInOrder<ald, ExportLineweightInfoProxy>(&Module1.ConvertExportLineweightInfoArrayToManaged, 16, p => (nint)p.getNativeObjectAsExportLineweightInfo());
        ConvertsEveryElementInOrder<alh, ExportPatternKeyProxy>(&Module1.ConvertExportPatternKeyArrayToManaged, 24, p => (nint)p.getNativeObjectAsExportPatternKey());
        ConvertsEveryElementInOrder<ali, ExportPatternInfoProxy>(&Module1.ConvertExportPatternInfoArrayToManaged, 16, p => (nint)p.getNativeObjectAsExportPatternInfo());
    }

    [Fact]
    public void EmptyVectorGivesAnEmptyList()
    {
        // An all-zero vector has equal start and end, so there are zero elements, yet the
        // conversion still has to produce a list rather than leave null.
        var vector = default(aks);
        IList<ExportLayerKeyProxy> list = null;
        Module1.fgg(&vector, ref list);
        Assert.Empty(list);
    }

    [Fact]
    public void ModifierListBecomesANativeVectorOfItsModifiers()
    {
        // Only each modifier's first long is set, so the native copy can be told apart by value.
        var first = (LayerModifier*)Module1.@new(24);
        var second = (LayerModifier*)Module1.@new(24);
        *(long*)first = 11;
        *(long*)second = 22;
        IList<LayerModifierProxy> list = new List<LayerModifierProxy> { new LayerModifierProxy(first, true), new LayerModifierProxy(second, true) };
        var vector = default(akr);
        // With a null parameter descriptor and no null entries, the list converts plainly.
        Module1.fga(ref list, &vector, null);
        var words = (LayerModifier**)&vector;
        // The vector spans 48 bytes, two 24-byte modifiers, and words[0] + 1 steps one
        // LayerModifier forward to read the second value, 22.
        Assert.Equal(48L, (long)words[1] - (long)words[0]);
        Assert.Equal(11L, *(long*)words[0]);
        Assert.Equal(22L, *(long*)(words[0] + 1));

        // The same vector is refilled; under AllowNull the null entry becomes a zeroed element, so
        // the second slot reads 0 instead of throwing.
        IList<LayerModifierProxy> withNull = new List<LayerModifierProxy> { list[1], null };
        Module1.fga(ref withNull, &vector, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "modifiers", "unused"));
        Assert.Equal(22L, *(long*)words[0]);
        Assert.Equal(0L, *(long*)(words[0] + 1));
        // Under the Default option the same null entry throws ArgumentNullExceptionProxy carrying
        // the descriptor's parameter name.
        var ex = Assert.Throws<ArgumentNullExceptionProxy>(() =>
        {
            var refused = default(akr);
            Module1.fga(ref withNull, &refused, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "modifiers", "no modifier"));
        });
        Assert.Equal("modifiers", ex.ParamName);
        list[0].Dispose();
        list[1].Dispose();
    }

    [Fact]
    public void EnumsCrossAsRawIntsBothWays()
    {
        // Enums cross as their raw int both ways: Workset writes 16, and an arbitrary 99 read back
        // stays 99 rather than being rejected.
        int native = 0;
        var modifier = ModifierTypeProxy.Workset;
        Module1.ffp(ref modifier, (ModifierType.Enum*)&native, null);
        Assert.Equal(16, native);
        native = 99;
        Module1.ffq((ModifierType.Enum*)&native, ref modifier);
        Assert.Equal(99, (int)modifier);

        var special = SpecialTypeProxy.Default;
        // ConvertSpecialTypeToNative takes a fourth default argument; SpecialTypeProxy.Default
        // writes -1.
        Module1.ConvertSpecialTypeToNative(ref special, (SpecialType.Enum*)&native, null, default);
        Assert.Equal(-1, native);
        native = 7;
        Module1.fft((SpecialType.Enum*)&native, ref special);
        Assert.Equal(7, (int)special);

        var category = LayerCategoryTypeProxy.Unsorted;
        // LayerCategoryTypeProxy.Unsorted also writes -1, and 42 reads back unchanged.
        Module1.ffw(ref category, (LayerCategoryType.Enum*)&native, null);
        Assert.Equal(-1, native);
        native = 42;
        Module1.ConvertLayerCategoryTypeToManaged((LayerCategoryType.Enum*)&native, ref category, default);
        Assert.Equal(42, (int)category);

        var target = FillPatternTargetProxy.Model;
        Module1.ConvertFillPatternTargetToNative(ref target, (FillPatternTarget.Enum*)&native, null);
        Assert.Equal(1, native);
        // A negative value, -5, round-trips unchanged as well.
        native = -5;
        Module1.ConvertFillPatternTargetToManaged((FillPatternTarget.Enum*)&native, ref target);
        Assert.Equal(-5, (int)target);
    }

    [Fact]
    public void NumbersAndBoolsCrossUnchanged()
    {
        int native = 0;
        int managed = -123456;
        // The int passes bit for bit in both directions, sign included.
        Module1.ffx(ref managed, &native, null);
        Assert.Equal(-123456, native);
        managed = 0;
        Module1.ConvertIntToManaged(&native, ref managed, default);
        Assert.Equal(-123456, managed);

        // A native byte of 2, not only 1, reads as true, and 0 reads as false.
        byte two = 2;
        bool flag = false;
        Module1.ffe((bool*)&two, ref flag);
        Assert.True(flag);
        byte zero = 0;
        Module1.ConvertBoolToManaged((bool*)&zero, ref flag, default);
        Assert.False(flag);
    }

    [Fact]
    public void StringGoesIntoAnAStringAndBack()
    {
        var native = default(AString);
        // Accented, symbol and CJK characters check that the AString round trip keeps text beyond
        // ASCII, through both ffa and ConvertStringToManaged.
        string text = "Ébauche ✓ 線";
        Module1.fez(ref text, &native, null);
        string back = null;
        Module1.ffa(&native, ref back);
        Assert.Equal(text, back);
        Module1.ConvertStringToManaged(&native, ref back, default);
        Assert.Equal(text, back);
    }

    [Fact]
    public void NullStringFollowsTheParameterRules()
    {
        var native = default(AString);
        // Without a descriptor a null string leaves the earlier contents in place, which is why
        // "kept" survives the second call.
        Module1.ConvertStringToNative("kept", &native, null, default);
        Module1.ConvertStringToNative(null, &native, null, default);
        string back = null;
        Module1.AStringToManaged(&native, ref back);
        Assert.Equal("kept", back);

        // Under AllowNull a null string instead empties the AString, which reads back as an empty
        // string.
        Module1.ConvertStringToNative(null, &native, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNull, "name", "unused"), default);
        Module1.AStringToManaged(&native, ref back);
        Assert.Equal(string.Empty, back);

        // Under the Default option null is refused with ArgumentNullExceptionProxy naming the
        // parameter.
        var ex = Assert.Throws<ArgumentNullExceptionProxy>(() =>
        {
            var s = default(AString);
            Module1.ConvertStringToNative(null, &s, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "name", "name may not be null"), default);
        });
        Assert.Equal("name", ex.ParamName);
    }

    /// <summary>
    /// A box's first word holds a GCHandle as an integer; Target turns it back into the rooted
    /// object.
    /// </summary>
    private static object Target(void* box) => GCHandle.FromIntPtr(*(nint*)box).Target;

    [Fact]
    public void CopiedHandleBoxHasItsOwnHandle()
    {
        // Copying allocates a second handle rather than sharing the word, so freeing the source,
        // which zeroes it, leaves the copy's target reachable.
        var source = default(ams);
        var copy = default(ams);
        Module1.InitializeManagedHandle(&source, typeof(string));
        Module1.InitializeManagedHandle(&copy, &source);
        Assert.NotEqual(*(long*)&source, *(long*)&copy);
        Module1.FreeManagedHandle(&source);
        Assert.Equal(0L, *(long*)&source);
        Assert.Equal(typeof(string), Target(&copy));
        Module1.FreeManagedHandle(&copy);

        // The akc box follows the same rule through its copy-construct and destruct functions.
        var typeBox = default(APIUnmanagedBoxes.akc);
        var typeCopy = default(APIUnmanagedBoxes.akc);
        Module1.InitializeTypeHandle(&typeBox, typeof(int));
        Module1.ExportFontKeyHolderCopyConstruct(&typeCopy, &typeBox);
        Module1.ExportFontKeyHolderDestruct(&typeBox);
        Assert.Equal(typeof(int), Target(&typeCopy));
        Module1.ExportFontKeyHolderDestruct(&typeCopy);

        // The akf box is initialised and freed through a cast to ams, so it shares the first-word
        // handle layout.
        var handleBox = default(akf);
        var handleCopy = default(akf);
        Module1.InitializeManagedHandle((ams*)&handleBox, typeof(long));
        Module1.CopyConstructHandle(&handleCopy, &handleBox);
        Module1.FreeManagedHandle((ams*)&handleBox);
        Assert.Equal(typeof(long), Target(&handleCopy));
        Module1.FreeManagedHandle((ams*)&handleCopy);
    }

    [Fact]
    public void UnmanagedBoxCopiesIntoItsOwnHandleAndIgnoresANullDestination()
    {
        var box = default(APIUnmanagedBoxes.UnmanagedBox);
        var copy = default(APIUnmanagedBoxes.UnmanagedBox);
        Module1.InitializeManagedHandle((ams*)&box, typeof(byte));
        // A null destination is ignored instead of being written to.
        APIUnmanagedBoxes.UnmanagedBox.CopyConstruct(null, &box);
        APIUnmanagedBoxes.UnmanagedBox.CopyConstruct(&copy, &box);
        APIUnmanagedBoxes.UnmanagedBox.Destruct(&box);
        Assert.Equal(0L, *(long*)&box);
        Assert.Equal(typeof(byte), Target(&copy));
        APIUnmanagedBoxes.UnmanagedBox.Destruct(&copy);
    }

    [Fact]
    public void NullHandleAndStringHandle()
    {
        // AllocateNullHandle returns its argument and stores a real handle whose target is null,
        // so the word is nonzero before anything is rooted.
        var box = default(ava);
        Assert.True(Module1.AllocateNullHandle(&box) == &box);
        Assert.NotEqual(0L, *(long*)&box);
        Assert.Null(Target(&box));

        var root = (gcroot_String*)&box;
        // fzk replaces the rooted string, fzj reads it back, and fzl frees the handle and zeroes
        // the word.
        Module1.fzk(root, "stage one");
        Assert.Equal("stage one", Module1.fzj(root));
        Module1.fzk(root, "stage two");
        Assert.Equal("stage two", Module1.fzj(root));
        Module1.fzl(root);
        Assert.Equal(0L, *(long*)&box);
    }
}
