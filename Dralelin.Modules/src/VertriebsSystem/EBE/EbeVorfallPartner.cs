/*
 * Person or company data for an incident, shared by the holder, representative and "wohnhaft bei"
 * subtypes. ToString builds a display name from the name parts, and CopyAnschriftDataFrom fills
 * the address fields from an Anschrift. Cloning works in two steps: each subtype overrides Clone
 * to create its own type and set its extra fields, then calls SetupClone for the fields defined
 * here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Briraria.Diagnostics;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public class EbeVorfallPartner : ICloneable
    {
        [Display(Name = "ID")]
        public int Id { get; set; }
        public KundenArt KundenArt { get; set; }
        public Anrede Anrede { get; set; }
        public Titel Titel { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }

        [Display(Name = "Namenszusatz")]
        public string NamensZusatz { get; set; }

        [Display(Name = "Firmenname")]
        public string FirmenName { get; set; }
        public DateTime? Geburtsdatum { get; set; }

        [Display(Name = "Geburtsort")]
        public string GeburtsOrt { get; set; }

        [Display(Name = "Geburtsland")]
        public Land GeburtsLand { get; set; }
        public string Strasse { get; set; }
        public string Hausnummer { get; set; }

        [Display(Name = "Haus-Nr. Zusatz")]
        public string HausnummerZusatz { get; set; }
        public string Ort { get; set; }

        [Display(Name = "Postleitzahl")]
        public string Plz { get; set; }
        public Land Land { get; set; }
        public Land Nationalitaet { get; set; }
        public string Kommentar { get; set; }
        public int? BestehendeKundenNummer { get; set; }

        /// <summary>
        /// Each part is written only when present, followed by one space. For example, Anrede
        /// "Herr", Vorname "Max" and Nachname "Muster" with no Titel, KundenArt or NamensZusatz
        /// give "Herr Max Muster " with a trailing space. If no part is set, the result is an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder();
            // The null-conditional checks skip both a missing KundenArt and a KundenArt without a
            // Description.
            if (KundenArt?.Description != null)
            {
                result.Append(KundenArt.Description);
                result.Append(' ');
            }

            if (Anrede?.Description != null)
            {
                result.Append(Anrede.Description);
                result.Append(' ');
            }

            if (Titel?.Description != null)
            {
                result.Append(Titel.Description);
                result.Append(' ');
            }

            // A null Vorname makes the lifted comparison false, so null and "" are both skipped.
            if (Vorname?.Length > 0)
            {
                result.Append(Vorname);
                result.Append(' ');
            }

            if (Nachname?.Length > 0)
            {
                result.Append(Nachname);
                result.Append(' ');
            }

            // NamensZusatz is the last part and gets no space after it.
            if (NamensZusatz?.Length > 0)
                result.Append(NamensZusatz);

            return $"{result}";
        }

        /// <summary>
        /// Overwrites only the six address fields from the Anschrift. Names, birth data,
        /// Nationalitaet and Kommentar stay as they were. Anschrift's HausNummer, HausNummerZusatz
        /// and Postleitzahl map to Hausnummer, HausnummerZusatz and Plz here.
        /// </summary>
        public void CopyAnschriftDataFrom(Anschrift anschrift)
        {
            // Stops on a null Anschrift before any field is changed, so the address is never left
            // half-copied.
            Assert.NotNull(anschrift, nameof(anschrift));

            Strasse = anschrift.Strasse;
            Hausnummer = anschrift.HausNummer;
            HausnummerZusatz = anschrift.HausNummerZusatz;
            Land = anschrift.Land;
            Plz = anschrift.Postleitzahl;
            Ort = anschrift.Ort;
        }

        /// <summary>
        /// Subtypes override this to create an instance of their own type. Without the override, a
        /// subtype's clone would come out as a plain EbeVorfallPartner and lose its extra fields.
        /// </summary>
        public virtual EbeVorfallPartner Clone()
        {
            var result = new EbeVorfallPartner();
            SetupClone(result);
            return result;
        }

        /// <summary>
        /// The explicit ICloneable member hands back the typed Clone, so virtual dispatch reaches
        /// the subtype override.
        /// </summary>
        object ICloneable.Clone() => Clone();

        /// <summary>
        /// Shallow copy: reference values such as Anrede and Land are shared with the original.
        /// KundenArt and Nationalitaet are copied as well, so a clone keeps them.
        /// </summary>
        protected void SetupClone(EbeVorfallPartner clone)
        {
            // Copies every property declared in this class. A property added to the class must
            // also be added here, or clones of every subtype will silently lose it.
            clone.Id = Id;
            clone.KundenArt = KundenArt;
            clone.Geburtsdatum = Geburtsdatum;
            clone.GeburtsOrt = GeburtsOrt;
            clone.Nationalitaet = Nationalitaet;
            clone.Anrede = Anrede;
            clone.Titel = Titel;
            clone.Vorname = Vorname;
            clone.Nachname = Nachname;
            clone.NamensZusatz = NamensZusatz;
            clone.FirmenName = FirmenName;
            clone.GeburtsLand = GeburtsLand;
            clone.Strasse = Strasse;
            clone.Hausnummer = Hausnummer;
            clone.HausnummerZusatz = HausnummerZusatz;
            clone.Ort = Ort;
            clone.Plz = Plz;
            clone.Land = Land;
            clone.Kommentar = Kommentar;
            clone.BestehendeKundenNummer = BestehendeKundenNummer;
        }
    }
}
