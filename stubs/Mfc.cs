// Stand-in for the MFC/ATL parts the module calls: the string manager, the MFC exceptions, and
// the string class behind AString (a pointer to a copy of the characters).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    private static unsafe ATL.IAtlStringMgr* s_stringManager;

    internal static unsafe ATL.IAtlStringMgr* AfxGetStringManager()
    {
        return s_stringManager;
    }

    /// <summary>
    /// Sets up the string manager once.
    /// </summary>
    internal static unsafe void ejm()
    {
        if (s_stringManager == null)
        {
            s_stringManager = (ATL.IAtlStringMgr*)@new((ulong)sizeof(ATL.CAtlStringMgr));
        }
    }

    /// <summary>
    /// Exit cleanup of the string manager.
    /// </summary>
    internal static unsafe void eje()
    {
        delete(s_stringManager);
        s_stringManager = null;
    }

    internal static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static void AfxThrowOleException(int hr)
    {
        throw new COMException("OLE exception", hr);
    }

    /// <summary>
    /// Stores a copy of the string's characters, terminated, as the string's one pointer. A null
    /// string leaves it empty.
    /// </summary>
    internal static unsafe void eff(ATL.da* self, string value)
    {
        if (value == null)
        {
            return;
        }

        var chars = (char*)@new((ulong)(value.Length + 1) * 2);
        value.AsSpan().CopyTo(new Span<char>(chars, value.Length));
        *(char**)self = chars;
    }

    internal static unsafe char* gli(AString* self)
    {
        return *(char**)self;
    }

    internal static unsafe void eva(ATL.pf* self)
    {
        *(long*)self = 0;
    }
}
