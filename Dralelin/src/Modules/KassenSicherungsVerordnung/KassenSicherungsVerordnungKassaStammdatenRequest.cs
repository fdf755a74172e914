/*
 * Request carrying a single KassaId and no other fields.
 */
namespace Dralelin.Modules.KassenSicherungsVerordnung;

public class KassenSicherungsVerordnungKassaStammdatenRequest
{
    public int KassaId { get; set; }
}
