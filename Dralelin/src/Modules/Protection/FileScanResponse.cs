namespace Dralelin.Modules.Protection;

/// <summary>
/// File scan response
/// </summary>
public sealed class FileScanResponse
{
    /// <summary>Scan result</summary>
    public FileScanResult Result { get; set; }

    /// <summary>Result message</summary>
    public string ResultMessage { get; set; }

    /// <summary>Last error</summary>
    public string LastError { get; set; }
}
