/*
 * Holds the values a document merge fills into a template, all as ready-made strings. The computed
 * properties derive extra text from them: separators that appear only when a value exists, and an
 * address that switches as a whole to postbox fields once PostfachNummer is non-empty. Subclasses
 * such as the single-trip paper ticket document add their own fields on top of these.
 */
namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// Basis merge Dokument
    /// </summary>
    public abstract class BaseMergeDokument
    {
        public string? Datum { get; set; }
        public string? DatumUhrzeit { get; set; }
        public string? Uhrzeit { get; set; }
        public string? AktuellesMonatLangtext { get; set; }
        public string? KundenNummer { get; set; }
        public string? Anrede { get; set; }
        public string? AnredeTextBaustein { get; set; }
        public string? GeburtsDatum { get; set; }
        public string? GeschlechtsKennzeichen { get; set; }
        public string? GenderSpezifischesSuffixR { get; set; }
        public string? VorName { get; set; }
        public string? NachName { get; set; }
        public string? ZusatzName { get; set; }
        public string? FirmenName { get; set; }
        public string? FirmenUmsatzsteuerIdentifikationsNummer { get; set; }
        public string? FirmenKlassifizierung { get; set; }
        public string? FirmenGewerbe { get; set; }
        public string? GeplanterJahresUmsatzInEuro { get; set; }
        public string? ExterneOrganisationsKennung { get; set; } 
        public string? Strasse { get; set; }
        public string? HausNummer { get; set; }
        public string? HausNummerZusatz { get; set; }
        /// <summary>
        /// Returns "/" only when HausNummerZusatz has text, so the street line gets no dangling
        /// slash when there is no suffix.
        /// </summary>
        public string HausNummerZusatzTrennung
        {
            get
            {
                if (!string.IsNullOrEmpty(HausNummerZusatz))
                {
                    return "/";
                }

                return string.Empty;
            }
        }
        public string? InhaberWohnhaftBeiNachname { get; set; }
        public string? Postleitzahl { get; set; }
        public string? Ort { get; set; }
        public string? LandId { get; set; }
        public string? LandName { get; set; }
        public string? PostfachLandId { get; set; } 
        public string? PostfachLandName { get; set; }
        public string? PostfachNummer { get; set; }
        public string? PostfachOrt { get; set; }
        public string? PostfachPostleitzahl { get; set; }
        public string? Titel { get; set; }
        /// <summary>
        /// A single space when Titel has text, otherwise empty, so Titel followed by TitelBlank
        /// gives "Dr. " or nothing before the name.
        /// </summary>
        public string TitelBlank
        {
            get
            {
                if (!string.IsNullOrEmpty(Titel))
                {
                    return " ";
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// Every PostfachOderAnschrift property branches on this flag. Setting PostfachNummer
        /// therefore switches postcode, town, country id and country name to the postbox values
        /// together, even if those are unset.
        /// </summary>
        public bool NutzePostfach => !string.IsNullOrEmpty(PostfachNummer);
        public string PostfachOderAnschriftAdresse
        {
            get
            {
                if (!NutzePostfach)
                {
                    // Null parts become empty in the interpolation. With Strasse "Hauptstr",
                    // HausNummer "12" and HausNummerZusatz "a" this gives "Hauptstr 12/a"; without
                    // the suffix it gives "Hauptstr 12". With everything null it gives a single
                    // space, not an empty string.
                    return $"{Strasse} {HausNummer}{HausNummerZusatzTrennung}{HausNummerZusatz}";
                }

                // PostfachNummer is non-empty on this path; the ?? only satisfies the non-nullable
                // return type.
                return PostfachNummer ?? string.Empty;
            }
        }
        /// <summary>
        /// There is no fallback between the two sources: with a postbox number set but
        /// PostfachPostleitzahl null, this returns null rather than Postleitzahl.
        /// </summary>
        public string? PostfachOderAnschriftPostleitzahl
        {
            get
            {
                if (!NutzePostfach)
                {
                    return Postleitzahl;
                }

                return PostfachPostleitzahl;
            }
        }

        public string? PostfachOderAnschriftOrt
        {
            get
            {
                if (!NutzePostfach)
                {
                    return Ort;
                }

                return PostfachOrt;
            }
        }

        public string? PostfachOderAnschriftLandId
        {
            get
            {
                if (!NutzePostfach)
                {
                    return LandId;
                }

                return PostfachLandId;
            }
        }

        public string? PostfachOderAnschriftLandName
        {
            get
            {
                if (!NutzePostfach)
                {
                    return LandName;
                }

                return PostfachLandName;
            }
        }
        public string? Abt1Bezeichnung { get; set; }
        public string? Abt1Anrede { get; set; }
        public string? Abt1VorName { get; set; }
        public string? Abt1NachName { get; set; }
        public string? Abt1SonstigeBemerkung { get; set; }
        public string? Abt2Bezeichnung { get; set; }
        public string? Abt2Anrede { get; set; }
        public string? Abt2VorName { get; set; }
        public string? Abt2NachName { get; set; }
        public string? Abt2SonstigeBemerkung { get; set; }
        public string? Abt3Bezeichnung { get; set; }
        public string? Abt3Anrede { get; set; }
        public string? Abt3VorName { get; set; }
        public string? Abt3NachName { get; set; }
        public string? Abt3SonstigeBemerkung { get; set; }
        public string? TelefonNummerPrivat { get; set; }
        public string? TelefonNummerFirma { get; set; }
        public string? TelefonNummerMobil { get; set; }
        public string? FaxNummer { get; set; }
        public string? Email { get; set; }
        public string? Email2 { get; set; }
        public string? SepaIbanMaskiert { get; set; }
    }
}
