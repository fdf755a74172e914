using System;

using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Archive document header. ReadOnly is only a stored flag here, and nothing in this class enforces
/// it.
/// </summary>
public sealed class DaDokument : DbEntity
{
    /// <summary>
    /// Gibt die Mandantenummer an, zu welcher das Dokument gehört.<br/>
    /// Wird immer auf die Mandanten-Id des eingeloggten Benutzers gesetzt.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public int MandantId { get; set; }

    /// <summary>
    /// Die Dokumenten-Id.<br/>
    /// Die Dokumenten-Id ist nur zu der jeweiligen Mandanten-Id eineindeutig und kann nicht als alleiniger Primary-Key verwendet werden.<br/>
    /// Wird immer auf die erste freie Dokumenten-Id zu der aktuellen Mandanten-Id gesetzt.
    /// </summary>
    public int DokumentId { get; set; }

    /// <summary>
    /// Gibt das Datum an wann das Dokument erstellt wurde<br/>
    /// Wird immer auf DateTime werte gesetzt
    /// </summary>
    public DateTime AnlageDatum { get; set; }

    /// <summary>
    /// Gibt den Wert an welcher Dralelin-Module das Druck-Dokument verwendet
    /// </summary>
    public string DralelinModule { get; set; }

    /// <summary>
    /// Gibt den Sachbearbeitern Namen an<br/>
    /// Wird immer auf den Benutzernamen des eingeloggten Benutzers gesetzt
    /// </summary>
    public string SachbearbeiterName { get; set; }

    /// <summary>
    /// Gibt den Wert an der vom Benutzer eingetragen wird, welcher der Beschreibung des Dokuments entspricht
    /// </summary>
    public string Beschreibung { get; set; }

    /// <summary>
    /// Gibt den Wert an welcher vom Benutzer oder vom System eingetragen wird, welcher einem KeyWord entspricht, um das Dokument leichter zu identifizieren.
    /// </summary>
    public string KeyWords { get; set; }

    /// <summary>
    /// Gibt an ob das Dokument als ReadOnly markiert ist, in diesem Fall können keine Dokument Files mehr hinzugefügt werden<br/>
    /// Derzeit nur relevant für Verträge, ansonsten immer false.
    /// </summary>
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Returns Beschreibung unchanged, so the display text is null when no description was entered.
    /// </summary>
    public override string ToString() => Beschreibung;
}
