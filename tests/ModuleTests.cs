/*
 * Checks native exception error codes, module load and unload, and the C-runtime and ATL helpers
 * against the module's static state. That state is shared by the whole test run, so tests that
 * change fields such as edx, edy, ebt or _ModuleUninitializer restore them in finally blocks or by
 * calling ModuleConstructor again. s_ran records the order in which exit callbacks and unload
 * handlers fire, and the unload test checks that order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using CrtImplementationDetails;
using Xunit;

/// <summary>
/// Jobs 7 to 9: native exception codes, module load and unload, and the C-runtime and ATL helpers.
/// </summary>
public unsafe class ModuleTests
{
    /// <summary>
    /// Shared log written by the callbacks below; the unload test clears it first, so only its own
    /// entries are counted.
    /// </summary>
    private static readonly List<string> s_ran = new List<string>();

    private static void RunsFirst() => s_ran.Add("first");

    private static void RunsSecond() => s_ran.Add("second");

    private static void RunsLater() => s_ran.Add("later");

    /// <summary>
    /// Registered as an exit callback so that cleanup fails with a known message.
    /// </summary>
    private static void Throws() => throw new InvalidOperationException("cleanup failed");

    [Fact]
    public void EachNativeExceptionReportsItsCode()
    {
        // The same block is cast to every exception type below, so differing results come from the
        // getter called, not from the block's contents.
        var p = Module1.@new(8);
        Assert.Equal(Err.EXCEPTION_GENERAL, Module1.RevitServerNativeExceptionGetError((RevitServerNativeException*)p));
        Assert.Equal(Err.EXCEPTION_GENERAL, Module1.CentralModelExceptionGetError((CentralModelException*)p));
        Assert.Equal(Err.EXCEPTION_GENERAL, Module1.ServerModelCorruptedExceptionGetError((ServerModelCorruptedException*)p));
        var codes = new[]
        {
            Module1.RevitServerCommunicationNativeExceptionGetError((RevitServerCommunicationNativeException*)p),
            Module1.RevitServerLowDiskSpaceNativeExceptionGetError((RevitServerLowDiskSpaceNativeException*)p),
            Module1.RevitServerUnauthorizedNativeExceptionGetError((RevitServerUnauthorizedNativeException*)p),
            Module1.RevitServerUnauthenticatedUserNativeExceptionGetError((RevitServerUnauthenticatedUserNativeException*)p),
            Module1.RevitServerCollaborationNotAvailableNativeExceptionGetError((RevitServerCollaborationNotAvailableNativeException*)p),
            Module1.RevitServerModelAlreadyExistsNativeExceptionGetError((RevitServerModelAlreadyExistsNativeException*)p),
            Module1.RevitServerModelNameBreaksConventionNativeExceptionGetError((RevitServerModelNameBreaksConventionNativeException*)p),
            Module1.CentralFileCommunicationExceptionGetError((CentralFileCommunicationException*)p),
            Module1.CentralModelAccessDeniedExceptionGetError((CentralModelAccessDeniedException*)p),
            Module1.CentralModelContentionExceptionGetError((CentralModelContentionException*)p),
            Module1.CheckoutElementsRequestTooLargeExceptionGetError((CheckoutElementsRequestTooLargeException*)p),
            Module1.CentralModelIncompatibleOverwrittenExceptionGetError((CentralModelIncompatibleOverwrittenException*)p),
            Module1.CentralModelIsOldVersionExceptionGetError((CentralModelIsOldVersionException*)p),
            Module1.CentralModelMissingExceptionGetError((CentralModelMissingException*)p),
            Module1.CentralModelHasNewVersionExceptionGetError((CentralModelHasNewVersionException*)p),
        };
        // Every specific code must differ from the others and from EXCEPTION_GENERAL; index 7, the
        // central file communication getter, reports EXCEPTION_COMMUNICATION.
        Assert.Equal(codes.Length, new HashSet<Err>(codes).Count);
        Assert.DoesNotContain(Err.EXCEPTION_GENERAL, codes);
        Assert.Equal(Err.EXCEPTION_COMMUNICATION, codes[7]);
        Assert.Equal(Err.EXCEPTION_SERVER_MODEL_ALREADY_EXISTS, Module1.CentralModelAlreadyExistsExceptionGetError((CentralModelAlreadyExistsException*)p));

        // The destructor only records the address in DestroyedObjects, so the memory still has to
        // be released with delete.
        Module1.CentralModelMissingExceptionDestruct((CentralModelMissingException*)p);
        Assert.Contains((nint)p, Module1.DestroyedObjects);
        Module1.delete(p);
    }

    [Fact]
    public void LoadingRanTheModuleStart()
    {
        // Loading must have set these fields, made edw and the exit list size positive,
        // initialised the lock so enter and exit succeed, and created the string manager.
        Assert.Equal(1, Module1.ebu);
        Assert.True(Module1.ebq);
        Assert.True(Module1.edw > 0);
        Assert.True(Module1.__exit_list_size_app_domain > 0);
        Assert.NotEmpty(ModuleUninitializer._ModuleUninitializer);
        Assert.True(Module1.EnterLockIfInitialized());
        Assert.True(Module1.ExitLockIfInitialized());
        Assert.False(Module1.fyk());
        Assert.True(Module1.GetStringManager() != null);
    }

    [Fact]
    public void UnloadRunsHandlersAndExitCallbacksLastRegisteredFirstOnce()
    {
        s_ran.Clear();
        ModuleUninitializer._ModuleUninitializer.AddHandler((s, e) => s_ran.Add("handler 1"));
        ModuleUninitializer._ModuleUninitializer.AddHandler((s, e) => s_ran.Add("handler 2"));
        Assert.Equal(0, Module1._atexit_m(&RunsFirst));
        Assert.Equal(0, Module1._atexit_m(&RunsSecond));
        for (int k = 0; k < 40; k++)
        {
            Module1._atexit_m(&RunsLater);
        }

        // SingletonDomainUnload is non-public, so reflection calls it the way the domain unload
        // event would, with a null sender.
        typeof(ModuleUninitializer).GetMethod("SingletonDomainUnload", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(ModuleUninitializer._ModuleUninitializer, new object[] { null, EventArgs.Empty });
        // Handlers run newest first, then all 42 exit callbacks newest first, so the two earliest
        // registrations end the log as second then first at indexes 42 and 43, giving 2 + 42 = 44
        // entries.
        Assert.Equal(new[] { "handler 2", "handler 1" }, s_ran.GetRange(0, 2));
        Assert.Equal(44, s_ran.Count);
        Assert.Equal(new[] { "second", "first" }, s_ran.GetRange(42, 2));
        // Unload zeroes edw, drops the string manager and puts the native startup state back to
        // uninitialized.
        Assert.Equal(0ul, Module1.edw);
        Assert.True(Module1.GetStringManager() == null);
        Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);

        // A second unload adds nothing, and _atexit_m refuses with -1 until fyo and
        // ModuleConstructor set the module up again.
        Module1.fze(null, EventArgs.Empty);
        Assert.Equal(44, s_ran.Count);
        Assert.Equal(-1, Module1._atexit_m(&RunsFirst));

        Module1.fyo();
        Module1.ModuleConstructor();
        Assert.Equal(0, Module1._atexit_m(&RunsLater));
    }

    [Fact]
    public void FailingStageRaisesItsMessageAndFailingCleanupNestsBoth()
    {
        // With the uninitializer nulled, fzi hits a NullReferenceException, which comes back
        // wrapped in ModuleLoadException with that stage's message; the finally restores it for
        // later tests.
        var uninitializer = ModuleUninitializer._ModuleUninitializer;
        var state = (LanguageSupport*)Module1.@new(8);
        Module1.fzg(state);
        ModuleUninitializer._ModuleUninitializer = null;
        try
        {
            var ex = Assert.Throws<ModuleLoadException>(() => Module1.fzi(state));
            Assert.Equal("The C++ module failed to load during registration for the unload events.\n", ex.Message);
            Assert.IsType<NullReferenceException>(ex.InnerException);
        }
        finally
        {
            ModuleUninitializer._ModuleUninitializer = uninitializer;
        }

        // ebt is saved and forced to 1; afterwards ModuleConstructor runs with ebt one below the
        // saved value so the module is set up again.
        int count = Module1.ebt;
        Module1.ebt = 1;
        Module1._atexit_m(&Throws);
        var primary = new InvalidOperationException("primary");
        // The registered Throws callback fails during fzf, so the primary exception becomes
        // InnerException, the cleanup failure becomes NestedException, and ToString shows both
        // messages.
        var nested = Assert.Throws<ModuleLoadExceptionHandlerException>(() => Module1.fzf(state, primary));
        Module1.fzh(state);
        Module1.delete(state);
        Module1.ebt = count - 1;
        Module1.ModuleConstructor();
        Assert.Same(primary, nested.InnerException);
        Assert.Equal("cleanup failed", nested.NestedException.Message);
        Assert.Contains("primary", nested.ToString());
        Assert.Contains("cleanup failed", nested.ToString());

        // Serialising through GetObjectData and rebuilding with the non-public serialization
        // constructor has to keep the nested exception.
        var info = new SerializationInfo(typeof(ModuleLoadExceptionHandlerException), new FormatterConverter());
        nested.GetObjectData(info, default);
        var copy = (ModuleLoadExceptionHandlerException)Activator.CreateInstance(typeof(ModuleLoadExceptionHandlerException),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { info, default(StreamingContext) }, null);
        Assert.Equal("cleanup failed", copy.NestedException.Message);
    }

    [Fact]
    public void LockCountsReferencesAndGoesAwayWithTheLast()
    {
        // The lock handle and reference count are saved and cleared so the test starts
        // uninitialised, then restored in finally.
        void* handle = Module1.edx;
        int references = Module1.edy;
        Module1.edx = null;
        Module1.edy = 0;
        try
        {
            // Two InitializeLock calls bring the count to 2; the first UninitializeLock keeps the
            // lock usable, and only the second leaves it uninitialised so ExitLockIfInitialized
            // fails.
            Assert.False(Module1.EnterLockIfInitialized());
            Assert.True(Module1.InitializeLock());
            Assert.True(Module1.InitializeLock());
            Assert.Equal(2, Module1.edy);
            Module1.UninitializeLock();
            Assert.True(Module1.EnterLockIfInitialized());
            Assert.True(Module1.ExitLockIfInitialized());
            Module1.UninitializeLock();
            Assert.False(Module1.IsLockInitialized());
            Assert.False(Module1.ExitLockIfInitialized());
        }
        finally
        {
            Module1.edx = handle;
            Module1.edy = references;
        }
    }

    [Fact]
    public void HResultsFromWin32AndThrown()
    {
        // 0 stays 0, a Win32 code such as 5 becomes 0x80070000 | 5 = 0x80070005, and a value
        // already in HRESULT form like 0x80004005 passes through unchanged.
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));
        // ThrowHResult turns 0x8007000E into OutOfMemoryException and 0x80004005 into a
        // COMException that keeps the HRESULT.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowHResult(unchecked((int)0x8007000E)));
        var ex = Assert.Throws<COMException>(() => Module1.ThrowHResult(unchecked((int)0x80004005)));
        Assert.Equal(unchecked((int)0x80004005), ex.HResult);
    }

    [Fact]
    public void CriticalBlockHoldsTheSectionUntilDestructed()
    {
        // The section is 40 bytes, and CComCriticalSectionInit returns 0 on success.
        var section = (ATL.CComCriticalSection*)Module1.@new(40);
        Assert.Equal(0, Module1.CComCriticalSectionInit(section));
        var block = default(DiscardedObjectsHospice.CriticalBlock);
        Module1.CriticalBlockConstruct(&block, (_RTL_CRITICAL_SECTION*)section);
        // The block's first word holds the section it entered.
        Assert.Equal((nint)section, *(nint*)&block);
        // A block on another thread must wait on the same section: it cannot finish within 100 ms
        // while the first block lives, and finishes once that block is destructed.
        var other = Task.Run(() =>
        {
            var second = default(DiscardedObjectsHospice.CriticalBlock);
            Module1.CriticalBlockConstruct(&second, (_RTL_CRITICAL_SECTION*)section);
            Module1.CriticalBlockDestruct(&second);
        });
        Assert.False(other.Wait(100));
        Module1.CriticalBlockDestruct(&block);
        Assert.True(other.Wait(5000));
        Assert.Equal(0, Module1.CComCriticalSectionTerm(section));
        Module1.delete(section);
    }

    [Fact]
    public void BstrAndVariantCopies()
    {
        var bstr = default(ATL.CComBSTR);
        // A zeroed CComBSTR counts as null and copies to null.
        Assert.True(Module1.CComBSTRIsNull(&bstr));
        Assert.True(Module1.CComBSTRCopy(&bstr) == null);

        // The embedded zero and the explicit 8-byte length, 4 chars × 2 bytes, show the copy
        // follows the stored length rather than stopping at the first zero character.
        string text = "a\0bc";
        fixed (char* chars = text)
        {
            *(char**)&bstr = Module1.SysAllocStringByteLen((nint)chars, 8);
        }

        // The copy is a separate allocation carrying the same 8-byte length and all four
        // characters.
        char* copy = Module1.CComBSTRCopy(&bstr);
        Assert.False(copy == *(char**)&bstr);
        Assert.Equal(8u, Module1.SysStringByteLen((ulong)copy));
        Assert.Equal(text, new string(copy, 0, 4));

        var variant = default(ATL.CComVariant);
        var source = default(tagVARIANT);
        *(ushort*)&source = 3;
        *(int*)((byte*)&source + 8) = 42;
        // A variant with type word 3 and 42 at offset 8 copies with both values unchanged.
        Assert.Equal(0, Module1.CComVariantCopy(&variant, &source));
        Assert.Equal(3, *(ushort*)&variant);
        Assert.Equal(42, *(int*)((byte*)&variant + 8));
    }

    [Fact]
    public void HandleOwnershipMoves()
    {
        var first = default(ATL.CHandle);
        var second = default(ATL.CHandle);
        // Assigning one CHandle to another moves the handle: the source reads 0, and Detach
        // returns 77 and zeroes the holder.
        Module1.CHandleAttach(&first, (void*)77);
        Module1.CHandleAssign(&second, &first);
        Assert.Equal(0L, *(long*)&first);
        Assert.True(Module1.CHandleDetach(&second) == (void*)77);
        Assert.Equal(0L, *(long*)&second);
    }

    [Fact]
    public void CapacityAllocationsPairWithTheirDeallocations()
    {
        // Narrow capacity 15 takes a 16-byte block, one byte beyond it; wide capacity 7 takes (7 +
        // 1) × 2 = 16 bytes; and 4999 takes 5000 × 2 = 10000. Capacities 15 and 7 come back
        // unchanged.
        ulong capacity = 15;
        sbyte* narrow = Module1.AllocateNarrowForCapacity(null, &capacity);
        Assert.Equal(15ul, capacity);
        Assert.Equal(16ul, Module1.HeapBlocks[(nint)narrow]);
        Module1.DeallocateNarrowForCapacity(null, narrow, capacity);

        capacity = 7;
        char* wide = Module1.AllocateWideForCapacity(null, &capacity);
        Assert.Equal(7ul, capacity);
        Assert.Equal(16ul, Module1.HeapBlocks[(nint)wide]);
        Module1.DeallocateWideForCapacity(null, wide, capacity);

        capacity = 4999;
        wide = Module1.AllocateWideForCapacity(null, &capacity);
        Assert.Equal(10000ul, Module1.HeapBlocks[(nint)wide]);
        Module1.DeallocateWideForCapacity(null, wide, capacity);

        // Zero bytes allocate nothing, and WideByteCount doubles its count, 10 giving 20, but
        // throws InvalidOperationException when doubling would overflow.
        Assert.True(Module1.AllocateBytes(0) == null);
        Assert.Equal(20ul, Module1.WideByteCount(10));
        Assert.Throws<InvalidOperationException>(() => Module1.WideByteCount(ulong.MaxValue));
    }

    [Fact]
    public void SmallArithmeticHelpers()
    {
        // AlignUp rounds 13 up to 16 and leaves 16 as is; on equal values MinOf and MaxOf both
        // return the first pointer.
        Assert.Equal(16, Module1.AlignUp(13, 8));
        Assert.Equal(16, Module1.AlignUp(16, 8));
        ulong left = 5, right = 5, bigger = 9;
        Assert.True(Module1.MinOf(&left, &right) == &left);
        Assert.True(Module1.MaxOf(&left, &right) == &left);
        Assert.True(Module1.MinOf(&bigger, &right) == &right);
        Assert.True(Module1.MaxOf(&left, &bigger) == &bigger);
    }

    [Fact]
    public void StopTokenCopySharesItsState()
    {
        // Copying an empty token leaves the copy's word 0; copying one whose word points to a
        // count of 1 shares that pointer and raises the count to 2.
        var empty = default(std.stop_token);
        var copy = default(std.stop_token);
        Module1.StopTokenCopyConstruct(&copy, &empty);
        Assert.Equal(0L, *(long*)&copy);

        int tokens = 1;
        var token = default(std.stop_token);
        *(int**)&token = &tokens;
        Module1.StopTokenCopyConstruct(&copy, &token);
        Assert.Equal(*(long*)&token, *(long*)&copy);
        Assert.Equal(2, tokens);
    }

    [Fact]
    public void StringManagerAndRuntimeClassMap()
    {
        // Running the static initializer again keeps the manager already created.
        Module1.InitializeStringManager();
        var manager = Module1.GetStringManager();
        Assert.True(manager != null);
        Module1.CAtlStringMgrStaticInitializerConstruct(null);
        Assert.True(Module1.GetStringManager() == manager);

        var map = default(std.map_ARuntimeClass_ptr___);
        // fxb makes an empty map whose head node's three links all point back at the head.
        Module1.fxb(&map);
        var head = *(void***)&map;
        Assert.True(head[0] == head && head[1] == head && head[2] == head);

        // fwf compares the pointers its arguments point to: its answer matches comparing the two
        // addresses, and it is false for an element against itself.
        var classes = stackalloc ARuntimeClass*[2];
        var baseClass = default(ARuntimeClass);
        var derived = default(ARuntimeClass);
        *(ARuntimeClass**)&derived = &baseClass;
        classes[0] = &baseClass;
        classes[1] = &derived;
        Assert.Equal((nint)classes[0] < (nint)classes[1], Module1.fwf(null, &classes[0], &classes[1]));
        Assert.False(Module1.fwf(null, &classes[0], &classes[0]));
        // GetBaseClass on derived returns the pointer written into its first word, baseClass.
        Assert.True(Module1.GetBaseClass(&derived) == &baseClass);
    }
}
