using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Vertrag im Sinne des Vertriebssystems. Enthält nur geringfügige Defaults. Kann ergänzt werden (z.B. mit Assistenz,
/// Interessenberufsbild, ...) durch gezielte Stammdatenauskünfte.
/// </summary>
public sealed class AboOnlineAppVertrag
{
    #region Pflichtfelder

    /// <summary>
    /// Vertriebssystemschlüssel des Vertrags. Für Auskünfte/Bestellung/Kündigung nötig.
    /// </summary>
    public required VertragKey VertragKey { get; set; }

    /// <summary>
    /// Vertriebssystemschlüssel des Vertragsinhabers in <see cref="InhaberKey"/>
    /// (für Datenzusammenführung).
    /// </summary>
    public required KundeKey InhaberKey { get; set; }

    /// <summary>
    /// Vertriebssystemschlüssel des abweichenden Zahlers.
    /// </summary>
    /// <remarks>
    /// Ist auch dann gesetzt, wenn der Kundensatz des Vertragsinhabers &quot;RG&quot; wäre, d.h. die Privatanschrift
    /// muss zwingend nachgeladen werden.
    /// </remarks>
    public KundeKey? AbweichenderZahlerKey { get; set; }

    /// <summary>
    /// Vertriebssystemschlüssel des abweichenden Nutzers.
    /// </summary>
    public KundeKey? AbweichenderNutzerKey { get; set; }

    /// <summary>
    /// Vertriebssystemschlüssel des Vertreters.
    /// </summary>
    public KundeKey? VertreterKey { get; set; }

    /// <summary>
    /// Typ des Vertrags.
    /// </summary>
    public required VertragsTyp VertragsTyp { get; set; }

    /// <inheritdoc cref="VertragArt.Bezeichnung" />
    public required string VertragArtLangText { get; set; }

    /// <inheritdoc cref="BestellDatenSO.GeplantVon" />
    public required DateTime GueltigAb { get; set; }

    /// <summary>
    /// Wird nur gefüllt, wenn der Vertrag gekündigt ist.
    /// </summary>
    /// <remarks>
    /// <b>ACHTUNG:</b> Kann <c>null</c> sein, auch wenn
    /// <see cref="KuendigungsGrundLangText"/> gesetzt ist.
    /// </remarks>
    public DateTime? KuendigungsDatum { get; set; }

    /// <summary>
    /// Bezeichnung des Kündigungsgrunds.
    /// </summary>
    public string? KuendigungsGrundLangText { get; set; }

    /// <inheritdoc cref="ProduktDaten.ProduktBezeichnung" />
    public required string ProduktBezeichnung { get; set; }

    /// <summary>
    /// Statische Berechtigungen des Vertrags.
    /// </summary>
    public required AboOnlineAppStatischeBerechtigung[] StatischeBerechtigungen { get; set; }

    #endregion

    /// <inheritdoc />
    public override string ToString()
        => $"{VertragArtLangText} {VertragKey}".TrimEnd();
}
