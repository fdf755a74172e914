namespace Dralelin.Modules.Protection;

/// <summary>
/// File scan request
/// </summary>
public sealed class FileScanRequest
{
    /// <summary>File scan engine type</summary>
    public FileScanEngineType EngineType { get; set; }

    /// <summary>Full file name</summary>
    public string FullFileName { get; set; }

    /// <summary>File data</summary>
    public string FileData { get; set; }
}
