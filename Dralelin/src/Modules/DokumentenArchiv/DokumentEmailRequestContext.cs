/*
 * Carries the input for emailing an archived document: recipients with name, address and role, an
 * optional Dokument as attachment, subject, body text and an optional inline footer image with its
 * MIME type.
 */
namespace Dralelin.Modules.DokumentenArchiv;

public sealed class DokumentEmailRequestContext
{
    public DokumentEmailEmpfaenger[] Empfaenger { get; set; }
        
    public Dokument? Anhang { get; set; }

    public string Betreff { get; set; }
    public string Text { get; set; }

    public byte[]? EmbettedImageFooter { get; set; }
    public string EmbettedImageMimeType { get; set; }
}

public sealed class DokumentEmailEmpfaenger
{
    public string Name { get; set; }
    public string Email { get; set; }
    public string Rolle { get; set; }
}
