/*
 * Declares two repository operations: stamping a set of ids of a given type with an export start
 * time, and deleting old data.
 */
namespace Briraria.ActiveRecord;

public interface IActiveRecordRepository
{
    void SetExportDatum(DateTime exportStartDatum, Type type, ICollection<string> ids);
    void DeleteOldData();
}
