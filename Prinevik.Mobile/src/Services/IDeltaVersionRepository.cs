/*
 * Contract for per-database delta version numbers, held as a current value and a temporary value;
 * both getters return nullable ints.
 */
namespace Prinevik.Mobile.Services
{
    public interface IDeltaVersionRepository
    {
        int? GetDeltaVersionsnummer(string databaseName);
        int? GetTmpDeltaVersionsnummer(string databaseName);
        void SetDeltaVersionsnummer(int versionsnummer, string databaseName);
        void SetTmpDeltaVersionsnummer(int versionsnummer, string databaseName);
        void SetTmpVersionsnummerAsValidVersiosnummer(string databaseName);
    }
}
