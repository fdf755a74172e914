/*
 * Pairs a PerdisAntwort with a ZeitErfassung in one response, and either one may be null.
 */
namespace Dralelin.Modules.Perdis;

public sealed class ZeiterfassungResponse
{
    public PerdisAntwort? PerdisAntwort { get; set; }

    public ZeitErfassung? ZeitErfassung { get; set; }
}
