/*
 * Identifies a document by Mandant and document number, with settable properties and a German text
 * form from ToString.
 */
namespace Dralelin.Modules.DokumentenArchiv;

public sealed class DokumentKey
{
    public DokumentKey() {}

    public DokumentKey(int mandantId, int dokumentId)
    {
        MandantId = mandantId;
        DokumentId = dokumentId;
    }

    public int MandantId { get; set;  }
    public int DokumentId { get; set; }

    public override string ToString() =>
        $"Dokument {DokumentId} von Mandant {MandantId}";
}
