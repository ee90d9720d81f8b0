// Tags that only pick a converter overload; they carry no data.
internal struct _api_proxytype_tag_arr { }

internal struct _api_proxytype_tag_astring { }

internal struct _api_proxytype_tag_enum { }

internal struct _api_proxytype_tag_implicit { }

internal struct _api_proxytype_tag_owner { }

internal struct _api_proxytype_tag_refclass { }

/// <summary>
/// What a managed-to-native converter does with a null proxy.
/// </summary>
internal enum ManagedProxyToNativeOption {
  /// <summary>A null proxy is refused with an argument-null exception.</summary>
  Default,
  /// <summary>A null proxy becomes a null native pointer.</summary>
  AllowNull,
}

/// <summary>
/// Names the argument being converted and what to do when it is null; ToString gives the message
/// of the exception raised for a refused null.
/// </summary>
internal class ManagedProxyToNativeParameter {
  public ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName, string message) {
    Option = option;
    ArgName = argName;
    m_message = message;
  }

  public ManagedProxyToNativeOption Option { get; }

  public string ArgName { get; }

  public override string ToString() {
    return m_message;
  }

  private readonly string m_message;
}
