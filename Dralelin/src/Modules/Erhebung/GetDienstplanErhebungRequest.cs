/*
 * Request data carrying nothing but the MandantId it applies to.
 */
namespace Dralelin.Modules.Erhebung;

public sealed class GetDienstplanErhebungRequest
{
    public int MandantId { get; set; }
}
