// Plays the native host's part: makes a few host objects through the stand-in host in stubs/,
// hands them through the module's own converters and creators, and prints what comes back.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

internal static unsafe class Program
{
    private static void Main()
    {
        // An iterator handed to the module becomes a proxy that owns it.
        var iterator = (ExportFontTableIterator*)Module1.@new(32);
        ExportFontTableIteratorProxy iteratorProxy = null;
        Module1.ffl(iterator, ref iteratorProxy);
        iteratorProxy.Dispose();
        try
        {
            iteratorProxy.getNativeObjectAsExportFontTableIterator();
        }
        catch (InvalidObjectExceptionProxy ex)
        {
            Console.WriteLine($"iterator after dispose: {ex.Message}");
        }

        // Options the host keeps: the proxy only refers to them.
        var options = (ImportIFCOptions*)Module1.@new(32);
        ImportIFCOptionsProxy optionsProxy = null;
        Module1.ConvertImportIFCOptionsToManaged(options, ref optionsProxy);
        Console.WriteLine($"options valid while the host keeps them: {optionsProxy.IsValidObject}");
        Module1.geo(options);
        Console.WriteLine($"options valid after the host destroyed them: {optionsProxy.IsValidObject}");
        optionsProxy.Dispose();

        // A native vector of two font keys becomes a list of two proxies.
        var vector = default(akh);
        var elements = (ExportFontKey**)Module1.@new(32);
        elements[0] = (ExportFontKey*)Module1.@new(16);
        elements[2] = (ExportFontKey*)Module1.@new(16);
        ((void**)&vector)[0] = elements;
        ((void**)&vector)[1] = elements + 4;
        IList<ExportFontKeyProxy> keys = null;
        Module1.ffj(&vector, ref keys);
        Console.WriteLine($"font keys converted: {keys.Count}");
        foreach (var key in keys)
        {
            key.Dispose();
        }

        // A string goes into the host's AString and back.
        var native = default(AString);
        string text = "Layer – Ébauche";
        Module1.fez(ref text, &native, null);
        string back = null;
        Module1.ffa(&native, ref back);
        Console.WriteLine($"string through AString: {back}");

        // A native collaboration exception reports its code.
        var exception = (CentralModelMissingException*)Module1.@new(8);
        Console.WriteLine($"central model missing: {Module1.CentralModelMissingExceptionGetError(exception)}");
    }
}
