/*
 * Supplies support types for a mixed-mode C++ module: an opaque native storage block, exception
 * types for module load failures, and a process-wide list of cleanup handlers. ModuleUninitializer
 * is a singleton Stack created by its static constructor, and its instance constructor hooks
 * SingletonDomainUnload to both DomainUnload and ProcessExit. AddHandler pushes handlers under a
 * shared lock, and on unload the same lock is held while every stored handler is invoked.
 * ModuleLoadExceptionHandlerException carries a nested exception beside the inner one and keeps it
 * through serialization and ToString.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

/// <summary>
/// The long field only anchors the type; the explicit Size gives the struct its 130 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 130)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeStorage {
  private long m_storage;
}

namespace CrtImplementationDetails {
  [Serializable]
  internal class Exception : System.Exception {

    protected Exception(SerializationInfo info, StreamingContext context)
      : base(info, context) {
    }

    public Exception(string message, System.Exception innerException)
      : base(message, innerException) {
    }

    public Exception(string message)
      : base(message) {
    }
  }

  [Serializable]
  internal class ModuleLoadException : System.Exception {
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
      : base(info, context) {
    }

    public ModuleLoadException(string message, System.Exception innerException)
      : base(message, innerException) {
    }

    public ModuleLoadException(string message)
      : base(message) {
    }
  }

  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private System.Exception nestedException;

    /// <summary>
    /// Reads back the nested exception that GetObjectData stored under the same key, so the key and
    /// type in both places must match.
    /// </summary>
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
      : base(info, context) {
      var p0 = typeof(System.Exception);
      var p1 = info.GetValue("NestedException", p0);
      NestedException = (System.Exception)p1;
      GC.KeepAlive(this);
    }

    public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
      : base(message, innerException) {
      NestedException = nestedException;
    }

    public System.Exception NestedException {
      get {
        return nestedException;
      }
      set {
        nestedException = value;
      }
    }

    /// <summary>
    /// Each missing part becomes an empty string before formatting. The type, message, inner
    /// exception text and nested exception text fill slots 0 to 3 of formatString.
    /// </summary>
    public override string ToString() {
      object p1;
      object p3;
      var p0 = InnerException;
      if (p0 != null) {
        p1 = p0.ToString();
      } else {
        p1 = string.Empty;
      }

      string p2 = (string)p1;
      var p4 = NestedException;
      if (p4 != null) {
        p3 = p4.ToString();
      } else {
        p3 = string.Empty;
      }

      string p5 = (string)p3;
      var p7 = base.GetType();
      object p14 = p7;
      var p9 = new object[4];
      p9[0] = p14;
      var p10 = Message;
      object p15;
      if (p10 != null) {
        p15 = p10;
      } else {
        p15 = string.Empty;
      }

      p9[1] = p15;
      object p16;
      if (p2 != null) {
        p16 = p2;
      } else {
        p16 = string.Empty;
      }

      p9[2] = p16;
      object p17;
      if (p5 != null) {
        p17 = p5;
      } else {
        p17 = string.Empty;
      }

      p9[3] = p17;
      string p18 = formatString;
      var p19 = string.Format(p18, p9);
      GC.KeepAlive(this);
      return p19;
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
      var p0 = typeof(System.Exception);
      var p1 = NestedException;
      // Stored with the declared type System.Exception so that the deserializing constructor can
      // read it back with that type.
      info.AddValue("NestedException", p1, p0);
      GC.KeepAlive(this);
    }
  }

  internal class ModuleUninitializer : Stack {

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler) {
      var p5 = false;
      // The lockTaken flag lets the finally exit the monitor only if Enter actually acquired it.
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(@lock, ref p5);
        // Preparing the delegate here has it ready to run when the unload handler later calls it
        // under the lock.
        RuntimeHelpers.PrepareDelegate(handler);
        Push(handler);
      } finally {
        if (p5) {
          Monitor.Exit(@lock);
        }
      }
    }

    [SecurityCritical]
    static ModuleUninitializer() {
      // The lock is created before the singleton, so it exists by the time any handler is added.
      @lock = new();
      _ModuleUninitializer = new();
    }

    [SecuritySafeCritical]
    private ModuleUninitializer() {
      var p0 = (EventHandler)SingletonDomainUnload;
      AppDomain.CurrentDomain.DomainUnload += p0;
      // Subscribing to both events lets the stored handlers run whether the domain unloads or the
      // process exits.
      AppDomain.CurrentDomain.ProcessExit += p0;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments) {
      var p2 = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(@lock, ref p2);
        // A Stack enumerates from the top, so handlers run in reverse order of their AddHandler
        // calls. An exception from one handler skips the rest and propagates after the enumerator
        // is disposed and the lock released.
        var p3 = GetEnumerator();
        try {
          while (p3.MoveNext()) {
            var p4 = (EventHandler)p3.Current;
            p4(source, arguments);
          }
        } finally {
          var p5 = p3 as IDisposable;
          if (p5 != null) {
            p5.Dispose();
          }
        }
      } finally {
        if (p2) {
          Monitor.Exit(@lock);
        }
      }
    }

    internal static ModuleUninitializer _ModuleUninitializer;

    private static object @lock;
  }

  [Serializable]
  internal class OpenMPWithMultipleAppdomainsException : System.Exception {

    protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
      : base(info, context) {
    }

    public OpenMPWithMultipleAppdomainsException() {
    }
  }
}
