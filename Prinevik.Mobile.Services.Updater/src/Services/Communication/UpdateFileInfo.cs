/*
 * Mutable status record for one file's download and upload. The error helpers build the error text
 * as the message, two spaces, "Exception:" and the exception's message, and set the matching error
 * flag without touching the completed flags.
 */
using System;

namespace Prinevik.Mobile.Services.Updater.Services.Communication;

/// <summary>
/// Represents an update file along with its download and upload state
/// </summary>
public class UpdateFileInfo
{
    public UpdateFileInfo(String filename)
    {
        this.Filename = filename;
    }

    public string Filename { get; set; }

    public bool HasDownloadError { get; set; }

    public bool HasDownloadCompleted { get; set; }

    public string DownloadError { get; set; }

    public bool HasUploadError { get; set; }

    public string UploadError { get; set; }

    public bool HasUploadCompleted { get; set; }

    internal void SetDownloadError(string message, Exception ex)
    {
        // ex must be non-null, since its Message is read directly.
        this.DownloadError = message + "  Exception: " + ex.Message;
        this.HasDownloadError = true;
    }

    internal void SetUpdloadError(string message, Exception ex)
    {
        this.UploadError = message + "  Exception: " + ex.Message;
        this.HasUploadError = true;
    }
}
