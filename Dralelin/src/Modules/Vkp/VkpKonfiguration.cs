/*
 * Holds one vehicle measurement record: the vehicle, trailer, keeper, driver, station, dimensions
 * and candidate vehicle types. It also offers a shortened remark, a validity flag, a deep copy and
 * a field-by-field equality check. The constructor creates every nested object so that DeepClone
 * and Equals can read nested members without null checks; setting one to null later makes both
 * throw. DeepClone and Equals cover different field sets. Equality looks at plates, persons,
 * remark, trailer, completion state and object range, but not at measurement payloads, which the
 * clone does copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Dralelin.Modules.VdvKa;
using Briraria;

namespace Dralelin.Modules.Vkp
{
    public sealed class VkpKonfiguration : DbEntity, IEquatable<VkpKonfiguration>, ICloner<VkpKonfiguration>
    {
        /// <summary>
        /// FahrzeugdatenRV starts as eight zero bytes. The three Abmessung objects are created here
        /// as well, and DeepClone later shares them by reference.
        /// </summary>
        public VkpKonfiguration()
        {
            Anhänger = new Anhänger();
            Fahrt = new Fahrt();
            Halter = new Halter { Adresse = new Adresse() };
            Lenker = new Lenker {Adresse = new Adresse()};
            MessStation = new MessStation();
            ZugFahrzeug = new Zugfahrzeug();
            FahrzeugAbmessung = new FahrzeugAbmessung
            {
                AbmessungHöhe = new Abmessung(), 
                AbmessungBreite = new Abmessung(),
                AbmessungLänge = new Abmessung()
            };
            FahrzeugTypen = new List<FahrzeugtypMessung>();
            FahrzeugdatenRV = new byte[8];
        }

        public byte[] Messdaten { get; set; }
        public byte[] FahrzeugZip { get; set; }
        public long Laufnummer { get; set; }
        public double Geschwindigkeit { get; set; }
        public DateTime ErfassungsDatum { get; set; }
        public DateTime LetzteÄnderung { get; set; }
        public string LetzteÄnderungBenutzerName { get; set; }
        public bool MessungGültig { get; set; }
        public bool AnlageGeeicht { get; set; }
        public bool AnlageKalibriert { get; set; }
        public Guid FahrzeugId { get; set; }
        public string Bemerkung { get; set; }

        /// <summary>
        /// Replaces each '\n' with a space, so a '\r' stays, and cuts text longer than 25
        /// characters to its first 22 plus "...". A 30-character remark therefore becomes 25
        /// characters. A null remark yields an empty string.
        /// </summary>
        public string BemerkungKurz
        {
            get
            {
                var s = (Bemerkung ?? string.Empty).Replace('\n', ' ');
                if (s.Length > 25)
                {
                    // Bemerkung and s have equal length, because the replacement swaps one
                    // character for one, so the slice never runs past s.
                    return s[..Math.Min(Bemerkung.Length, 22)] + "...";
                }
                return s;
            }
        }

        public bool Abgeschlossen { get; set; }
        /// <summary>
        /// AnlageKalibriert plays no part: a valid measurement plus a certified installation is
        /// enough.
        /// </summary>
        public bool Gültig => MessungGültig && AnlageGeeicht;
        /// <summary>
        /// Equals reads this flag only on the instance it is called on. DeepClone does not copy it,
        /// so every clone starts with true.
        /// </summary>
        public bool CheckFahrzeugTyp { get; set; } = true;
        public Zugfahrzeug ZugFahrzeug { get; set; }
        public Anhänger Anhänger { get; set; }
        public Guid FahrzeugTypId { get; set; }

        /// <summary>
        /// Searches FahrzeugTypen by Id on each access; when nothing matches, Find returns the
        /// element type's default.
        /// </summary>
        public FahrzeugtypMessung Fahrzeugtyp => FahrzeugTypen.Find(x => x.Id.Equals(FahrzeugTypId));
        public List<FahrzeugtypMessung> FahrzeugTypen { get; set; }
        public string FahrzeugBezeichnung { get; set; }
        public Lenker Lenker { get; set; }
        public Halter Halter { get; set; }
        public Fahrt Fahrt { get; set; }
        public MessStation MessStation { get; set; }
        public FahrzeugAbmessung FahrzeugAbmessung { get; set; }
        public byte[] FahrzeugdatenRV { get; set; }
        public string SignaturHash { get; set; }

        /// <summary>
        /// The clone gets fresh vehicle, trailer, keeper, driver, address, dimension-holder and
        /// station objects, plus a fresh list of cloned types. Byte arrays, Fahrt and the three
        /// Abmessung objects are assigned by reference, so the clone shares them and changes to
        /// their contents affect both.
        /// </summary>
        public VkpKonfiguration DeepClone()
        {
            var konfiguration = new VkpKonfiguration()
            {
                AnlageGeeicht = AnlageGeeicht,
                Geschwindigkeit = Geschwindigkeit,
                SignaturHash = SignaturHash,
                AnlageKalibriert = AnlageKalibriert,
                FahrzeugZip = FahrzeugZip,
                ZugFahrzeug =
                    new Zugfahrzeug
                    {
                        Stammnummer = ZugFahrzeug.Stammnummer,
                        Kennzeichen = ZugFahrzeug.Kennzeichen,
                        Land = ZugFahrzeug.Land,
                    },
                Anhänger =
                    new Anhänger
                    {
                        Kennzeichen = Anhänger.Kennzeichen,
                        Vorhanden = Anhänger.Vorhanden,
                    },
                Halter =
                    new Halter
                    {
                        Adresse =
                            new Adresse
                        {
                            Hausnummer = Halter.Adresse.Hausnummer,
                            Hausnummernzusatz = Halter.Adresse.Hausnummernzusatz,
                            Ort = Halter.Adresse.Ort,
                            Strasse = Halter.Adresse.Strasse,
                            Plz = Halter.Adresse.Plz,
                        },
                        Firma = Halter.Firma
                    },
                Lenker = new Lenker
                {
                    Adresse = new Adresse
                    {
                        Hausnummer = Lenker.Adresse.Hausnummer,
                        Hausnummernzusatz = Lenker.Adresse.Hausnummernzusatz,
                        Ort = Lenker.Adresse.Ort,
                        Strasse = Lenker.Adresse.Strasse,
                        Plz = Lenker.Adresse.Plz,
                    },
                    Name = Lenker.Name,
                    Vorname = Lenker.Vorname
                },
                FahrzeugAbmessung = new FahrzeugAbmessung
                {
                    ObjektStart = FahrzeugAbmessung.ObjektStart,
                    ObjektEnde = FahrzeugAbmessung.ObjektEnde,
                    AbmessungHöhe = FahrzeugAbmessung.AbmessungHöhe,
                    AbmessungBreite = FahrzeugAbmessung.AbmessungBreite,
                    AbmessungLänge = FahrzeugAbmessung.AbmessungLänge,
                    RV = FahrzeugAbmessung.RV
                },
                MessStation = new MessStation
                {
                    Seriennummer = MessStation.Seriennummer,
                    Standort = MessStation.Standort,
                    Strasse = MessStation.Strasse,
                    StrassenMitteX = MessStation.StrassenMitteX,
                },
                Laufnummer = Laufnummer,
                ErfassungsDatum = ErfassungsDatum,
                FahrzeugdatenRV = FahrzeugdatenRV,
                LetzteÄnderung = LetzteÄnderung,
                LetzteÄnderungBenutzerName = LetzteÄnderungBenutzerName,
                RV = RV,
                FahrzeugId = FahrzeugId,
                FahrzeugTypId = FahrzeugTypId,
                Abgeschlossen = Abgeschlossen,
                Bemerkung = Bemerkung,
                Fahrt = Fahrt,
                Messdaten = Messdaten,
                MessungGültig = MessungGültig,
                FahrzeugBezeichnung = FahrzeugBezeichnung,
                FahrzeugTypen = []
            };
            // The new list is separate from the original list and holds whatever each type's own
            // DeepClone returns.
            foreach (var fahrzeugTyp in FahrzeugTypen)
            {
                konfiguration.FahrzeugTypen.Add(fahrzeugTyp.DeepClone());
            }

            return konfiguration;
        }

        /// <summary>
        /// other must not be null, since a null argument throws NullReferenceException on first
        /// access. FahrzeugId, Messdaten, FahrzeugZip, Geschwindigkeit, Laufnummer, the dates, the
        /// validity flags, SignaturHash, Fahrt, MessStation and every dimension except ObjektStart
        /// and ObjektEnde play no part here.
        /// </summary>
        public bool Equals(VkpKonfiguration other)
        {
            // Equal counts plus the loop below require each local type to have a partner with the
            // same Id that Equals it. For example, counts of 3 and 3 with one Id missing on the
            // other side return false at that type.
            if (other.FahrzeugTypen.Count != FahrzeugTypen.Count)
            {
                return false;
            }
            foreach (var fahrzeugTyp in FahrzeugTypen)
            {
                // ?. turns a missing Id into null, and != true treats that null as a mismatch.
                // With duplicate Ids, Find only ever returns the first match.
                if (other.FahrzeugTypen.Find(x=> x.Id == fahrzeugTyp.Id)?.Equals(fahrzeugTyp) != true)
                {
                    return false;
                }
            }

            var zugFahrzeugIsEqual = string.Equals(ZugFahrzeug.Stammnummer, other.ZugFahrzeug.Stammnummer, StringComparison.Ordinal) &&
                                     string.Equals(ZugFahrzeug.Kennzeichen, other.ZugFahrzeug.Kennzeichen, StringComparison.Ordinal) &&
                                     string.Equals(ZugFahrzeug.Land, other.ZugFahrzeug.Land, StringComparison.Ordinal);
                
            // Hausnummer uses ==, while the text fields use ordinal comparison, which is
            // case-sensitive, so "Bern" and "bern" differ.
            var lenkerIsEqual = string.Equals(Lenker.Vorname, other.Lenker.Vorname, StringComparison.Ordinal) &&
                                string.Equals(Lenker.Name, other.Lenker.Name, StringComparison.Ordinal) &&
                                other.Lenker.Adresse.Hausnummer == Lenker.Adresse.Hausnummer &&
                                string.Equals(Lenker.Adresse.Hausnummernzusatz, other.Lenker.Adresse.Hausnummernzusatz, StringComparison.Ordinal) &&
                                string.Equals(Lenker.Adresse.Ort, other.Lenker.Adresse.Ort, StringComparison.Ordinal) &&
                                string.Equals(Lenker.Adresse.Plz, other.Lenker.Adresse.Plz, StringComparison.Ordinal) &&
                                string.Equals(Lenker.Adresse.Strasse, other.Lenker.Adresse.Strasse, StringComparison.Ordinal);

            var halterIsEqual = other.Halter.Adresse.Hausnummer == Halter.Adresse.Hausnummer &&
                                string.Equals(Halter.Adresse.Hausnummernzusatz, other.Halter.Adresse.Hausnummernzusatz, StringComparison.Ordinal) &&
                                string.Equals(Halter.Adresse.Ort, other.Halter.Adresse.Ort, StringComparison.Ordinal) &&
                                string.Equals(Halter.Adresse.Plz, other.Halter.Adresse.Plz, StringComparison.Ordinal) &&
                                string.Equals(Halter.Adresse.Strasse, other.Halter.Adresse.Strasse, StringComparison.Ordinal) &&
                                string.Equals(Halter.Firma, other.Halter.Firma, StringComparison.Ordinal);

            // When this instance's CheckFahrzeugTyp is false, the type Id is skipped whatever the
            // other's flag says, so a.Equals(b) and b.Equals(a) can disagree.
            var fahrzeugIdIsVerified = !CheckFahrzeugTyp || FahrzeugTypId == other.FahrzeugTypId;

            var anhängerIsEqual = other.Anhänger.Vorhanden == Anhänger.Vorhanden &&
                                  string.Equals(Anhänger.Kennzeichen, other.Anhänger.Kennzeichen, StringComparison.Ordinal);
            
            var abgeschlossenEqual = Abgeschlossen == other.Abgeschlossen;
            var bemerkungEqual = string.Equals(Bemerkung, other.Bemerkung, StringComparison.Ordinal);
            var fahrzugBezeichnungEquals = string.Equals(FahrzeugBezeichnung, other.FahrzeugBezeichnung, StringComparison.Ordinal);
            var startEqual = other.FahrzeugAbmessung.ObjektStart == FahrzeugAbmessung.ObjektStart;
            var endeEqual = other.FahrzeugAbmessung.ObjektEnde == FahrzeugAbmessung.ObjektEnde; 
            // All parts are computed before they are combined, so every nested object is read even
            // when an earlier part already differs.
            return zugFahrzeugIsEqual &&
                   lenkerIsEqual &&
                   halterIsEqual &&
                   fahrzeugIdIsVerified &&
                   anhängerIsEqual &&
                   abgeschlossenEqual &&
                   bemerkungEqual &&
                   fahrzugBezeichnungEquals &&
                   startEqual &&
                   endeEqual;
        }
    }
}
