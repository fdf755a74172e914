/*
 * Declares a single flag telling whether uploading is allowed.
 */
namespace Prinevik.DorleLia.UploadFilter;

public interface IUploadFilter
{
    bool CanUpload { get; }
}
