using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.EmailVerteiler.EmailVerteilerGruppen;

/// <summary>
/// Enthält die Bezeichnung, Beschreibung sowie die Empfänger der E-Mail-Verteiler-Gruppe
/// </summary>
[Serializable]
public sealed class EmailVerteilerGruppe : DbEntity, Briraria.ICloner<EmailVerteilerGruppe>, IEquatable<EmailVerteilerGruppe>
{
    /// <summary>
    /// Id der Gruppe
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Id des Mandanten
    /// </summary>
    public int MandantId { get; set; }

    /// <summary>
    /// Bezeichnung des E-Mail-Verteilers
    /// </summary>
    public string? Bezeichnung { get; set; }

    /// <summary>
    /// Beschreibung der E-Mail-Verteiler-Gruppe
    /// </summary>
    public string? Beschreibung { get; set; }

    /// <summary>
    /// Gibt eine Liste der Empfänger der E-Mail-Verteiler-Gruppe an
    /// </summary>
    public List<EmailVerteilerEmpfaenger> EmailVerteilerEmpfaenger { get; set; } = [];

    /// <summary>
    /// Liste der zugeordneten Rechte-Gruppen für diesen E-Mail-Verteiler
    /// </summary>
    public List<BenutzerGruppe> BenutzerGruppen { get; set; } = new();

    /// <summary>
    /// Liste der EmailVerteilerEmpfaenger für die Filterung im Client
    /// </summary>
    public List<EmailVerteilerEmpfaenger> AllEmailVerteilerEmpfaenger { get; set; } = [];


    /// <inheritdoc />
    public EmailVerteilerGruppe DeepClone()
    {
        // AllEmailVerteilerEmpfaenger is not copied, so the clone starts with an empty list.
        // DbOperation is carried over so the clone keeps its pending database action.
        return new EmailVerteilerGruppe
        {
            Id = Id,
            MandantId = MandantId,
            Bezeichnung = Bezeichnung,
            Beschreibung = Beschreibung,
            EmailVerteilerEmpfaenger = EmailVerteilerEmpfaenger?.Select(benutzer => benutzer.DeepClone()).ToList(),
            BenutzerGruppen = BenutzerGruppen?.Select(benutzerGruppe => benutzerGruppe.DeepClone()).ToList(),
            DbOperation = DbOperation,
        };
    }

    /// <inheritdoc />
    public bool Equals(EmailVerteilerGruppe? other)
    {
        if (other == null)
        {
            return false;
        }

        // Both lists must hold the same recipients in the same order; two null lists count as
        // equal, while null and empty differ.
        var empfaengerEqual = (EmailVerteilerEmpfaenger != null && other.EmailVerteilerEmpfaenger != null)
                              ? EmailVerteilerEmpfaenger.SequenceEqual(other.EmailVerteilerEmpfaenger)
                              : EmailVerteilerEmpfaenger == null && other.EmailVerteilerEmpfaenger == null;

        // Rights groups are compared in order using BenutzerGruppe's own equality.
        var benutzerGruppenEqual = (BenutzerGruppen != null && other.BenutzerGruppen != null)
                                   ? BenutzerGruppen.SequenceEqual(other.BenutzerGruppen)
                                   : BenutzerGruppen == null && other.BenutzerGruppen == null;

        // AllEmailVerteilerEmpfaenger and DbOperation take no part in equality.
        return other != null &&
               Id == other.Id &&
               MandantId == other.MandantId &&
               string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.Ordinal) &&
               string.Equals(Beschreibung, other.Beschreibung, StringComparison.Ordinal) &&
               empfaengerEqual &&
               benutzerGruppenEqual;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        return Equals(obj as EmailVerteilerGruppe);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The lists go in by their element count, so two equal groups with separate list instances
        // hash alike.
        return HashCode.Combine(Id, MandantId, Bezeichnung, Beschreibung, EmailVerteilerEmpfaenger?.Count, BenutzerGruppen?.Count);
    }
}
