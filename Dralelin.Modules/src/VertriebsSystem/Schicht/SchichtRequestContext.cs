/*
 * Request context with account and mandant ids; both are 0 when unset.
 */
namespace Dralelin.Modules.VertriebsSystem.Schicht;

public sealed class SchichtRequestContext
{
    public int AccountId { get; set; }
    public int MandantId { get; set; }
}
