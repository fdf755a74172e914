/*
 * Plain Schicht record: Guid, account, start time, and an end time that may be null.
 */
namespace Dralelin.Modules.VertriebsSystem.Schicht;

public sealed class SchichtInfo
{
    public Guid SchichtId { get; set; }
    public int AccountId { get; set; }
    public DateTime StartZeit { get; set; }
    public DateTime? EndeZeit { get; set; }
}
