/*
 * Settable options for user management, mostly booleans plus a few texts and numbers, all kept in
 * plain auto-properties with no logic. Defaults come from property initializers. The add, delete
 * and password-reset buttons and the Vorname, Nachname, Beschreibung, Email, TelNr, GueltigAb,
 * GueltigBis and ZeitlichGueltig flags start true. Every other bool starts false.
 * WebBenutzerGruppeBezeichnung and WebKundeProfilDatenKundenArtCode start null, and
 * BenutzerAnonymisierungNachGueltigBisInMonaten starts at 0.
 */
namespace Dralelin.Modules.BenutzerVerwaltung.Config;

public sealed class BenutzerFeatureConfig : IBenutzerFeatureConfig
{
    #region IBenutzerFeatureConfig Members
    public bool AddBenutzerButtonSichtbar { get; set; } = true;
    public bool DeleteBenutzerButtonSichtbar { get; set; } = true;
    public bool RequestResetPasswordButtonSichtbar { get; set; } = true;
    public bool PersonalNummerIdSichtbar { get; set; }
    public bool AnredeSichtbar { get; set; }
    public bool FullNameSichtbar { get; set; }
    public bool AccountNameReadOnly { get; set; }
    public bool VornameSichtbar { get; set; } = true;
    public bool NachnameSichtbar { get; set; } = true;
    public bool QualifikationenSichtbar { get; set; }
    public bool DienststelleSichtbar { get; set; }
    public bool FachbereichSichtbar { get; set; }
    public bool UnternehmensbereichSichtbar { get; set; }
    public bool BeschreibungSichtbar { get; set; } = true;
    public bool EmailSichtbar { get; set; } = true;
    public bool TelNrSichtbar { get; set; } = true;
    public bool PersonalNummerSichtbar { get; set; }
    public bool MitarbeiterChipkartenNummerSichtbar { get; set; }
    public bool StatischeIpSichtbar { get; set; }
    public bool StandortSichtbar { get; set; }
    public bool GueltigAbSichtbar { get; set; } = true;
    public bool GueltigBisSichtbar { get; set; } = true;
    public bool NurGueltigeBenutzerFilterSichtbar { get; set; }
    public bool MtBenutzerFilterSichtbar { get; set; }
    public bool DralelinBenutzerFilterSichtbar { get; set; }
    public bool BenutzerGruppeFilterSichtbar { get; set; }
    public bool ZeitlichGueltigSichtbar { get; set; } = true;
    public bool AlleMandantenAktiv { get; set; }
    public bool GetAccountByName { get; set; }
    public bool DeactivateAccountOnDelete { get; set; }
    public bool DralelinQuelleFilterAktiv { get; set; }
    public bool QuelleSichtbar { get; set; }
    public bool PatrisGruppeSichtbar { get; set; }
    public bool ZeitlichGueltigStyleAktiv { get; set; }
    public bool AktivStyleAktiv { get; set; }
    public bool ToWebBenutzerButtonSichtbar { get; set; }
    public string WebBenutzerGruppeBezeichnung { get; set; }
    public bool WebBenutzerExterneReferenzNummerSichtbar { get; set; }
    /// <summary>
    /// Whole numbers only, 24 by default; an int cannot hold a part value, unlike the float reset
    /// validity below.
    /// </summary>
    public int WebBenutzerRegistrierungsTokenGueltigkeitStunden { get; set; } = 24;
    /// <summary>
    /// A float, so fractional values such as 0.5f are accepted; the default is 2f.
    /// </summary>
    public float WebBenutzerPasswortZuruecksetzenTokenGueltigkeitStunden { get; set; } = 2f;
    public int BenutzerAnonymisierungNachGueltigBisInMonaten { get; set; }
    public bool AccountNameOnlyInteger { get; set; }
    public bool AbteilungenSichtbar { get; set; }
    /// <summary>
    /// The only string here with a text default, so it starts as "Abteilungen" instead of null.
    /// </summary>
    public string AbteilungDisplayName { get; set; } = "Abteilungen";
    public bool InsertAccountWithId { get; set; }
    public string WebKundeProfilDatenKundenArtCode { get; set; }
    #endregion
}
