namespace Autodesk.Revit.Proxy.Exceptions {
  /// <summary>
  /// Where a proxy exception was raised: the source file, line and function.
  /// </summary>
  internal class FunctionIdProxy {
    public FunctionIdProxy(string file, int line, string function) {
      File = file;
      Line = line;
      Function = function;
    }

    public string File { get; }

    public int Line { get; }

    public string Function { get; }
  }

  /// <summary>
  /// Raised when a proxy whose native object is gone is used.
  /// </summary>
  internal class InvalidObjectExceptionProxy : System.Exception {
    public InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
      : base(message) {
      FunctionId = functionId;
    }

    public FunctionIdProxy FunctionId { get; }
  }

  /// <summary>
  /// Raised when a null is passed where the conversion does not allow one.
  /// </summary>
  internal class ArgumentNullExceptionProxy : System.ArgumentNullException {
    public ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
      : base(argName, message) {
      FunctionId = functionId;
    }

    public FunctionIdProxy FunctionId { get; }
  }

  /// <summary>
  /// Raised when the module is used against its own rules.
  /// </summary>
  internal class InternalExceptionProxy : System.Exception {
    public InternalExceptionProxy(FunctionIdProxy functionId, string message)
      : base(message) {
      FunctionId = functionId;
    }

    public FunctionIdProxy FunctionId { get; }
  }
}
