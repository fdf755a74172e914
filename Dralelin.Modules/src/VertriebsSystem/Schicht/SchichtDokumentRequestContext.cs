/*
 * Request context carrying only the Guid that identifies a Schicht.
 */
namespace Dralelin.Modules.VertriebsSystem.Schicht;

public sealed class SchichtDokumentRequestContext
{
    public Guid SchichtId { get; set; }
}
