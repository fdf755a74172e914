/*
 * Declares one updater step: a pre-upload check, upload, post-upload with any exception, and
 * download.
 */
namespace Prinevik.DralelinConnection;

public interface IUpdaterSubModule
{
    bool PreUpload();
    void Upload(IDralelinConnection dralelin);
    void PostUpload(Exception ex);
    void Download(IDralelinConnection dralelinConnection);
}
