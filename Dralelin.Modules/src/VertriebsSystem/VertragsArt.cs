/*
 * Describes one contract type: its stored settings and the rules for which features, parties,
 * products and payment options apply to it. The stored values are mapped to table VTS_VertragsArt
 * and serialized with MessagePack under fixed integer keys. Almost every computed flag is worked
 * out on each read from the single VertragsTyp value, and some flags build on others, such as
 * ErlaubtAbweichendenNutzer on IstFirma and HatProduktZyklusVerlaengerung on HatStammProdukte.
 * These flags are not stored and not serialized, so changing VertragsTyp changes all of them at
 * once. The methods check payment ways, customer kinds and the parent–child order of contract
 * types, and Clone copies the stored settings into a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Xml.Serialization;

using Dralelin.Infrastructure;

using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Domain.Annotations;

using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// MessagePackObject(false) turns off property-name keys, so every serialized member needs an
	/// explicit integer Key and all other public members are marked IgnoreMember.
	/// </summary>
	[Table("VTS_VertragsArt")]
	[MessagePackObject(false)]
	public sealed class VertragsArt : StringCodeLongTextDbEntity, ICloneable<VertragsArt>
	{
		/// <summary>
		/// The Key numbers are the field positions in the MessagePack data, so renumbering or
		/// reusing one stops data already written from being read correctly. The code must be 1 to
		/// 4 characters long, and Code and GetId both return it.
		/// </summary>
		[Key(100)]
		[LocalizedRequired]
		[LocalizedStringLength(4, MinimumLength = 1)]
		[Column("VertragsArt_Id")]
		public string VertragsArtId { get; set; } = string.Empty;

		/// <summary>
		/// Mandant and Buchungskreis are plain integer columns. Only their ids are held here, with
		/// no navigation objects.
		/// </summary>
		[Key(101)]
		[LocalizedRequired]
		[Column("Mandant_Id")]
		public int MandantId { get; set; }

		[Key(102)]
		[LocalizedRequired]
		[Column("BuchungsKreis_Id")]
		public int BuchungsKreisId { get; set; }

		/// <summary>
		/// VertriebsBereich has no Column attribute, so its column name follows the mapping's
		/// default rules and not an explicit name as the id columns above do.
		/// </summary>
		[Key(103)]
		[LocalizedRequired]
		[Display(Name = "Vertriebsbereich")]
		public VertriebsBereich VertriebsBereich { get; set; }

		/// <summary>
		/// VertragsTyp is the only input to most of the computed flags below, so adding a new enum
		/// member means checking each != and == list for whether it should be included.
		/// </summary>
		[Key(104)]
		[LocalizedRequired]
		[Display(Name = "Vertragstyp")]
		public VertragsTyp VertragsTyp { get; set; }

		/// <summary>
		/// Only this nullable id is a column. Null means no Mitbuchkonto is set.
		/// </summary>
		[Key(105)]
		[Column("Mitbuchkonto_Id")]
		public int? MitbuchKontoId { get; set; }

		/// <summary>
		/// NotMapped keeps the Sachkonto object out of the table, but Key(106) still writes it into
		/// MessagePack data. The object and MitbuchKontoId are separate properties, and nothing
		/// shown keeps them in step.
		/// </summary>
		[Key(106)]
		[NotMapped]
		[Display(Name = "Mitbuchkonto")]
		public Sachkonto MitbuchKonto { get; set; }

		[Key(107)]
		[LocalizedRequired]
		[Display(Name = "Erlaubt Zahlweg überschreiben")]
		public bool ErlaubtZahlwegUeberschreiben { get; set; }

		[Key(108)]
		[LocalizedRequired]
		[Display(Name = "Automatischer Zahlungsplan bei Vertragsanlage")]
		public bool VertragsAnlageZahlungsplanEnabled { get; set; }

		[Key(109)]
		[LocalizedRequired]
		[Display(Name = "Erlaubt freie Eingabe der Debit-Nr.")]
		public bool ErlaubtDebitNrFreieEingabe { get; set; }

		[Key(110)]
		[LocalizedRequired]
		[Display(Name = "Preisänderung ausnehmen")]
		public bool KeineAutomatischeProduktAenderung { get; set; }

		[Key(111)]
		[LocalizedRequired]
		[Display(Name = "Preisänderung nur bei Zykluswechsel")]
		public bool ProduktAenderungNurBeiZyklusWechsel { get; set; }

		/// <summary>
		/// NotMapped keeps the list out of this table's columns. It may be null, and the KundenArt
		/// methods below treat a null list as no list.
		/// </summary>
		[NotMapped]
		[Key(112)]
		[Display(Name = "Erlaubte Kundenarten")]
		public List<VertragsArtKundenArt> ErlaubteKundenArten { get; set; }

		[Key(113)]
		[LocalizedRequired]
		public bool KuendigungSperreNutzermediumApplikationen { get; set; }

		[Key(114)]
		[LocalizedRequired]
		public bool KuendigungSperreNutzermediumBerechtigungen { get; set; }

		/// <summary>
		/// The period settings are whole months. Because of LocalizedRequired they must be present,
		/// but no range is enforced here, so 0 and negative values pass this class.
		/// </summary>
		[Key(115)]
		[LocalizedRequired]
		[Display(Name = "Anonymisierungsfrist in Monaten")]
		public int AnonymisierungsfristInMonaten { get; set; }

		[Key(116)]
		[LocalizedRequired]
		[Display(Name = "Deaktivierungsfrist in Monaten")]
		public int DeaktivierungsfristInMonaten { get; set; }

		[Key(117)]
		[LocalizedRequired]
		[Display(Name = "Automatische Sollstellung bei Vertragsanlage")]
		public bool VertragsAnlageSollstellungEnabled { get; set; }

		[Key(118)]
		[LocalizedRequired]
		[Display(Name = "Zusätzliche Monate für Zahlungsplan-Zyklus")]
		public int ZyklusVerlaengerungInMonaten { get; set; }

		/// <summary>
		/// Key 119 is not used, and the keys continue at 120.
		/// </summary>
		[Key(120)]
		[LocalizedRequired]
		[Display(Name = "Mahnvorschlag")]
		public bool MahnVorschlagEnabled { get; set; }

		[Key(121)]
		[LocalizedRequired]
		[Display(Name = "Vertragsanlage Anzahl Monate im Voraus")]
		public int VertragsAnlageMaxMonateImVoraus { get; set; }

		[Key(122)]
		[LocalizedRequired]
		[Display(Name = "Erzeugung Statischer Berechtigung bei Vertragsanlage")]
		public bool VertragsAnlageStatischeBerechtigungEnabled { get; set; }

		[Key(123)]
		[LocalizedRequired]
		[Display(Name = "Vertragsbeginn tagesscharf auswählbar")]
		public bool VariablerVertragsbeginn { get; set; }

		[Key(124)]
		[LocalizedRequired]
		[Display(Name = "Ratenvertrag darf erstellt werden")]
		public bool RatenzahlungEnabled { get; set; }

		/// <summary>
		/// Minimum age is given in whole years. Like the month fields, its value is not checked
		/// against any range here.
		/// </summary>
		[Key(125)]
		[LocalizedRequired]
		public int MindestAlterJahren { get; set; }

		[Key(126)]
		[LocalizedRequired]
		[Display(Name = "Ferienkalender ist aktiv")]
		public bool FerienKalenderEnabled { get; set; }

		/// <summary>
		/// Bezeichnung must be 1 to 50 characters long, and it is what the Description override
		/// reads and writes.
		/// </summary>
		[Key(127)]
		[LocalizedRequired]
		[LocalizedStringLength(50, MinimumLength = 1)]
		public string Bezeichnung { get; set; } = string.Empty;

		/// <summary>
		/// Unlike the other bool settings, this one starts as true, so a new instance allows
		/// creation in the back office until it is turned off.
		/// </summary>
		[Key(128)]
		[LocalizedRequired]
		[Display(Name = "Anlage über Backoffice ist erlaubt")]
		public bool AnlageImBackofficeErlaubt { get; set; } = true;

		[Key(129)]
		[LocalizedRequired]
		[Display(Name = "E-Rechnung ist aktiv")]
		public bool ERechnungEnabled { get; set; }

		/// <summary>
		/// Each flag from here to EndkundenSichtbar carries XmlIgnore and IgnoreMember, so neither
		/// XML nor MessagePack writes it. It is worked out from VertragsTyp on every read.
		/// </summary>
		[Display(Name = "Hat Nutzermedien")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatNutzermedien => VertragsTyp != VertragsTyp.Rahmenvertrag
		                               && VertragsTyp != VertragsTyp.Voucher
									   && VertragsTyp != VertragsTyp.VeranstaltungsFahrscheine
									   && VertragsTyp != VertragsTyp.Schule
		                               && VertragsTyp != VertragsTyp.Dachverband
		                               && VertragsTyp != VertragsTyp.VerkehrsUnternehmen;

		/// <summary>
		/// HatProdukte and LadeProdukte use different exclusion lists. Grosskunden has products but
		/// does not always load them. ZeitkarteAufChipkarte has no products, yet LadeProdukte is
		/// true for it.
		/// </summary>
		[Display(Name = "Hat Produkte")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatProdukte => VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte
		                           && VertragsTyp != VertragsTyp.Voucher
		                           && VertragsTyp != VertragsTyp.Dachverband
		                           && VertragsTyp != VertragsTyp.VerkehrsUnternehmen;

		[Display(Name = "Lade Produkte immer")]
		[XmlIgnore]
		[IgnoreMember]
		public bool LadeProdukte => VertragsTyp != VertragsTyp.Grosskunden &&
									VertragsTyp != VertragsTyp.Rahmenvertrag &&
									VertragsTyp != VertragsTyp.Schule &&
									VertragsTyp != VertragsTyp.Voucher &&
		                            VertragsTyp != VertragsTyp.Dachverband &&
		                            VertragsTyp != VertragsTyp.VerkehrsUnternehmen;

		[Display(Name = "Lade Nutzermediumnummern")]
		[XmlIgnore]
		[IgnoreMember]
		public bool LadeNutzermediumNummern => VertragsTyp != VertragsTyp.Grosskunden &&
		                                       VertragsTyp != VertragsTyp.Flottenkunde &&
		                                       VertragsTyp != VertragsTyp.Rahmenvertrag &&
											   VertragsTyp != VertragsTyp.Dachverband &&
		                                       VertragsTyp != VertragsTyp.Schule &&
		                                       VertragsTyp != VertragsTyp.VerkehrsUnternehmen;

		/// <summary>
		/// HatZahlung and ZahlungsverkehrVisible do not match. PobPersoenlich has HatZahlung true
		/// but ZahlungsverkehrVisible false, and Veranstalter has HatZahlung false but
		/// ZahlungsverkehrVisible true.
		/// </summary>
		[Display(Name = "Hat Zahlungsdaten")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatZahlung => VertragsTyp != VertragsTyp.Dienstfahrausweis
		                          && VertragsTyp != VertragsTyp.Sonderfahrausweis
		                          && VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte
		                          && VertragsTyp != VertragsTyp.Grosskunden
		                          && VertragsTyp != VertragsTyp.Veranstalter;

		/// <summary>
		/// The result is true only where HatZahlungsPlan holds and the type is not EbeTarif. That
		/// leaves Privatkunde, Systemkunde, Schueler and Rahmenvertrag.
		/// </summary>
		[Display(Name = "Zahlungsplanmassenlauf starten erlaubt")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ZahlungsPlanKontoMassenlaufEnabled => HatZahlungsPlan
		                                                  && VertragsTyp != VertragsTyp.EbeTarif
		                                                  && VertragsTyp != VertragsTyp.EbePkm;

		/// <summary>
		/// This is an allow-list, so any VertragsTyp not named here, including new enum members,
		/// has no payment plan.
		/// </summary>
		[Display(Name = "Hat Zahlungsplan")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatZahlungsPlan => VertragsTyp == VertragsTyp.Privatkunde
		                              || VertragsTyp == VertragsTyp.Systemkunde
		                              || VertragsTyp == VertragsTyp.EbeTarif
		                              || VertragsTyp == VertragsTyp.Schueler
		                              || VertragsTyp == VertragsTyp.Privatkunde
		                              || VertragsTyp == VertragsTyp.Rahmenvertrag;

		/// <summary>
		/// HatKontoZahlungsPlan always has the same value as HatZahlungsPlan.
		/// </summary>
		[Display(Name = "Hat Konto Zahlungsplan")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatKontoZahlungsPlan => HatZahlungsPlan;

		[Display(Name = "Zahlungsverkehr sichtbar")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ZahlungsverkehrVisible => VertragsTyp != VertragsTyp.Grosskunden 
											  && VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte
											  && VertragsTyp != VertragsTyp.PobPersoenlich
											  && VertragsTyp != VertragsTyp.PobUebertragbar;

		[Display(Name = "Inhaber Email erforderlich")]
		[XmlIgnore]
		[IgnoreMember]
		public bool InhaberEmailErforderlich => VertragsTyp == VertragsTyp.PobPersoenlich || VertragsTyp == VertragsTyp.PobUebertragbar;

		[Display(Name = "Benötigt Bild")]
		[XmlIgnore]
		[IgnoreMember]
		public bool BildNotwendig => VertragsTyp == VertragsTyp.Sonderfahrausweis;

		[Display(Name = "Hat unveränderbaren Fahrtbereich")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatUnveraenderbarenFahrtbereich => VertragsTyp == VertragsTyp.Dienstfahrausweis;

		[Display(Name = "Hat Rabattgruppen")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatRabattGruppen => VertragsTyp == VertragsTyp.Flottenkunde || VertragsTyp == VertragsTyp.FlottenkundeKonzern || VertragsTyp == VertragsTyp.FlottenkundeParagraph13b ||VertragsTyp == VertragsTyp.Voucher;

		[Display(Name = "Hat Tausch")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatTausch => VertragsTyp == VertragsTyp.Privatkunde
		                        || VertragsTyp == VertragsTyp.Systemkunde
		                        || VertragsTyp == VertragsTyp.Dienstfahrausweis
		                        || VertragsTyp == VertragsTyp.Sonderfahrausweis
		                        || VertragsTyp == VertragsTyp.Schueler;

		/// <summary>
		/// ErlaubtInhaber and the Benoetigt and DefaultAktiv flags below return a constant, the
		/// same for every VertragsTyp.
		/// </summary>
		[Display(Name = "Erlaubt Inhaber")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtInhaber => true;

		/// <summary>
		/// This depends on IstFirma. Flottenkunde is a firm, so it gets false, while Privatkunde is
		/// neither excluded nor a firm, so it gets true.
		/// </summary>
		[Display(Name = "Erlaubt abweichenden Nutzer")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtAbweichendenNutzer => VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte
		                                         && VertragsTyp != VertragsTyp.Schueler
		                                         && !IstFirma;

		[Display(Name = "Benötigt abweichenden Nutzer")]
		[XmlIgnore]
		[IgnoreMember]
		public bool BenoetigtAbweichendenNutzer => false;

		/// <summary>
		/// Firm types and ZeitkarteAufChipkarte cannot have a legal representative, while every
		/// other type can. Schueler, which cannot have a different user, still gets true here.
		/// </summary>
		[Display(Name = "Erlaubt gesetzlichen Vertreter")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtGesetzlichenVertreter => VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte
		                                            && !IstFirma;

		[Display(Name = "Erlaubt abweichenden Zahler")]
		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtAbweichendenZahler => VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte && VertragsTyp != VertragsTyp.Veranstalter;

		[Display(Name = "Benötigt abweichenden Zahler")]
		[XmlIgnore]
		[IgnoreMember]
		public bool BenoetigtAbweichendenZahler => false;

		[Display(Name = "Benötigt gesetzlichen Vertreter")]
		[XmlIgnore]
		[IgnoreMember]
		public bool BenoetigtGesetzlichenVertreter => false;

		[Display(Name = "Abweichender Nutzer standardmäßig aktiv")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatAbweichendenNutzerDefaultAktiv => false;

		[Display(Name = "Vertreter standardmäßig aktiv")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatGesetzlichenVertreterDefaultAktiv => false;

		[Display(Name = "Abweichender Zahler standardmäßig aktiv")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatAbweichendenZahlerDefaultAktiv => false;

		[Display(Name = "Unterstützt Papiertickets")]
		[XmlIgnore]
		[IgnoreMember]
		public bool UnterstuetztPapierTickets => VertragsTyp == VertragsTyp.Privatkunde;

		[Display(Name = "Besitzt Debitoren-Konto")]
		[XmlIgnore]
		[IgnoreMember]
		public bool HatKonto => VertragsTyp != VertragsTyp.ZeitkarteAufChipkarte;

		/// <summary>
		/// IstFirma feeds ErlaubtAbweichendenNutzer and ErlaubtGesetzlichenVertreter, so adding a
		/// type here also takes away both of those permissions for it.
		/// </summary>
		[Display(Name = "Ist Firma")]
		[XmlIgnore]
		[IgnoreMember]
		public bool IstFirma => VertragsTyp == VertragsTyp.Rahmenvertrag 
		                        || VertragsTyp == VertragsTyp.Voucher
		                        || VertragsTyp == VertragsTyp.VeranstaltungsFahrscheine
		                        || VertragsTyp == VertragsTyp.Flottenkunde
		                        || VertragsTyp == VertragsTyp.Grosskunden
		                        || VertragsTyp == VertragsTyp.FlottenkundeKonzern 
		                        || VertragsTyp == VertragsTyp.FlottenkundeParagraph13b
		                        || VertragsTyp == VertragsTyp.Dienstfahrausweis
		                        || VertragsTyp == VertragsTyp.Veranstalter
		                        || VertragsTyp == VertragsTyp.Dachverband
		                        || VertragsTyp == VertragsTyp.Schule;

		/// <summary>
		/// These three types are exactly the parent types that IstUebergeordneterVertragsTypVon can
		/// return true for. Schule is both a parent of Schueler and a child of Dachverband.
		/// </summary>
		[Display(Name = "Ist Übergeordnet")]
		[XmlIgnore]
		[IgnoreMember]
		public bool IstUebergeordnet => VertragsTyp == VertragsTyp.Rahmenvertrag 
		                                || VertragsTyp == VertragsTyp.Dachverband
		                                || VertragsTyp == VertragsTyp.Schule;
		
		[Display(Name = "Ist Sammelvertrag")]
		[XmlIgnore]
		[IgnoreMember]
		public bool IstSammelVertrag => VertragsTyp == VertragsTyp.Rahmenvertrag 
		                                || VertragsTyp == VertragsTyp.Schule;

		[XmlIgnore]
		[IgnoreMember]
		public bool DruckAnschreibenVisible => VertragsTyp != VertragsTyp.Grosskunden;

		[XmlIgnore]
		[IgnoreMember]
		public bool DruckAnschreibenGenerierungAktiviert => false;

		[XmlIgnore]
		[IgnoreMember]
		public bool DruckBedingungenVisible => VertragsTyp != VertragsTyp.Grosskunden;

		[XmlIgnore]
		[IgnoreMember]
		public bool DruckBedingungenGenerierungAktiviert => false;

		/// <summary>
		/// IstFlottenkunde and IstVeranstalter are included through their own properties, so all
		/// three Flottenkunde variants and Veranstalter count as having master products.
		/// </summary>
		[XmlIgnore]
		[IgnoreMember]
		public bool HatStammProdukte => VertragsTyp == VertragsTyp.Grosskunden 
		                                || VertragsTyp == VertragsTyp.Schule
		                                || VertragsTyp == VertragsTyp.Rahmenvertrag 
		                                || IstFlottenkunde 
		                                || IstVeranstalter;
		
		[XmlIgnore]
		[IgnoreMember]
		public bool BenoetigtHauptProdukt => VertragsTyp != VertragsTyp.Rahmenvertrag 
		                                     && VertragsTyp != VertragsTyp.Voucher
		                                     && VertragsTyp != VertragsTyp.Veranstalter
		                                     && VertragsTyp != VertragsTyp.VeranstaltungsFahrscheine
		                                     && VertragsTyp != VertragsTyp.Schule
		                                     && VertragsTyp != VertragsTyp.Dachverband
		                                     && VertragsTyp != VertragsTyp.VerkehrsUnternehmen;

		[XmlIgnore]
		[IgnoreMember]
		public bool IstFlottenkunde => VertragsTyp == VertragsTyp.Flottenkunde 
		                               || VertragsTyp == VertragsTyp.FlottenkundeKonzern
		                               || VertragsTyp == VertragsTyp.FlottenkundeParagraph13b;

		[XmlIgnore]
		[IgnoreMember]
		public bool IstVeranstalter => VertragsTyp == VertragsTyp.Veranstalter;

		[XmlIgnore]
		[IgnoreMember]
		public bool IstSchueler => VertragsTyp == VertragsTyp.Schueler;

		[XmlIgnore]
		[IgnoreMember]
		public bool UebergeordneterVertragNotwendig => VertragsTyp == VertragsTyp.Schueler 
		                                               || VertragsTyp == VertragsTyp.Systemkunde;

		[XmlIgnore]
		[IgnoreMember]
		public bool HatStammProdukteMindestAbnahmeMenge => VertragsTyp == VertragsTyp.Rahmenvertrag;

		[XmlIgnore]
		[IgnoreMember]
		public bool HatBerechtigungsNachweis => VertragsTyp == VertragsTyp.Schueler 
		                                        || VertragsTyp == VertragsTyp.Privatkunde 
		                                        || VertragsTyp == VertragsTyp.Systemkunde;

		/// <summary>
		/// Master-product types and Dachverband get no cycle extension. Schule gives false because
		/// HatStammProdukte is true, while Privatkunde gives true.
		/// </summary>
		[XmlIgnore]
		[IgnoreMember]
		public bool HatProduktZyklusVerlaengerung => !HatStammProdukte && VertragsTyp!=VertragsTyp.Dachverband;

		[XmlIgnore]
		[IgnoreMember]
		public bool UebernimmtInitialesZyklusEndeVonUebergeornetemVertrag => VertragsTyp == VertragsTyp.Schueler 
		                                                                    || VertragsTyp == VertragsTyp.Systemkunde;

		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtAboPause => VertragsTyp == VertragsTyp.Schueler 
		                               || VertragsTyp == VertragsTyp.Systemkunde 
		                               || VertragsTyp == VertragsTyp.Privatkunde;

		[XmlIgnore]
		[IgnoreMember]
		public bool ErlaubtProduktTausch => VertragsTyp == VertragsTyp.Schueler 
		                                    || VertragsTyp == VertragsTyp.Systemkunde 
		                                    || VertragsTyp == VertragsTyp.Privatkunde;
		
		[XmlIgnore]
		[IgnoreMember]
		public bool EndkundenSichtbar => VertragsTyp != VertragsTyp.Mobilitaet;

		/// <summary>
		/// Code and Description pass straight through to VertragsArtId and Bezeichnung. NotMapped
		/// and IgnoreMember keep each value stored and serialized only once, under its underlying
		/// property.
		/// </summary>
		[IgnoreMember]
		[NotMapped]
		public override string Code { get => VertragsArtId; set => VertragsArtId = value; }

		[IgnoreMember]
		[NotMapped]
		public override string Description { get => Bezeichnung; set => Bezeichnung = value; }

		/// <summary>
		/// Because &amp;&amp; binds tighter than ||, the result is (type is none of the five
		/// listed) || (code is "ÜB"). Flottenkunde with code "ÜB" gives true, Flottenkunde with any
		/// other code gives false, and Privatkunde gives true for every code. The comparison is
		/// ordinal, so case and exact characters must match.
		/// </summary>
		public bool SupportsZahlWeg(ZahlWeg zahlWeg)
		{
			Assert.NotNull(zahlWeg, nameof(zahlWeg));
			return VertragsTyp != VertragsTyp.Voucher
				   && VertragsTyp != VertragsTyp.VeranstaltungsFahrscheine
				   && VertragsTyp != VertragsTyp.Flottenkunde
				   && VertragsTyp != VertragsTyp.FlottenkundeKonzern
				   && VertragsTyp != VertragsTyp.FlottenkundeParagraph13b
				   || String.Equals(zahlWeg.Code, "ÜB", StringComparison.Ordinal);
		}

		/// <summary>
		/// A null list gives an empty array, not null. Entries are filtered by role only, so a
		/// KundenArt listed twice for the same role appears twice in the result.
		/// </summary>
		public KundenArt[] GetErlaubteKundenArtenByKundenRolle(KundenRolle kundenRolle)
		{
			return ErlaubteKundenArten?.Where(ka => ka.KundenRolle == kundenRolle).Select(eka => eka.KundenArt).ToArray() ?? Array.Empty<KundenArt>();
		}

		/// <summary>
		/// The result is permissive by default: a null kundenArt, or a list that IsNullOrEmpty
		/// reports as missing or empty, allows every kind. Only a filled list restricts, and then a
		/// matching KundenArt must be found in it through Equals.
		/// </summary>
		public bool ErlaubtKundenArt(KundenArt kundenArt)
		{
			return kundenArt == null || ErlaubteKundenArten.IsNullOrEmpty() || ErlaubteKundenArten.Any(k => kundenArt.Equals(k.KundenArt));
		}

		/// <summary>
		/// Only the first entry that matches both the KundenArt and the Vertreter role counts. If
		/// there is no match or the list is null, the result is false.
		/// </summary>
		public bool IsVertreterRolleErforderlichForKundenArt(KundenArt kundenArt)
		{
			return ErlaubteKundenArten?.FirstOrDefault(e => e.KundenArt == kundenArt && e.KundenRolle == KundenRolle.Vertreter)?.VertreterRolleErforderlich ?? false;
		}

		public VertragsArt Clone()
		{
			// MitbuchKonto and ErlaubteKundenArten are assigned by reference, so the clone and the
			// original share one list and one Sachkonto; changing the list through either copy
			// changes both.
			return new VertragsArt
			{
				Code = Code,
				Description = Description,
				MandantId = MandantId,
				BuchungsKreisId = BuchungsKreisId,
				VertriebsBereich = VertriebsBereich,
				VertragsTyp = VertragsTyp,
				MitbuchKontoId = MitbuchKontoId,
				MitbuchKonto = MitbuchKonto,
				ErlaubteKundenArten = ErlaubteKundenArten,
				VariablerVertragsbeginn = VariablerVertragsbeginn,
				MindestAlterJahren = MindestAlterJahren,
				ErlaubtZahlwegUeberschreiben = ErlaubtZahlwegUeberschreiben,
				ErlaubtDebitNrFreieEingabe = ErlaubtDebitNrFreieEingabe,
				KuendigungSperreNutzermediumApplikationen = KuendigungSperreNutzermediumApplikationen,
				KuendigungSperreNutzermediumBerechtigungen = KuendigungSperreNutzermediumBerechtigungen,
				AnonymisierungsfristInMonaten = AnonymisierungsfristInMonaten,
				DeaktivierungsfristInMonaten = DeaktivierungsfristInMonaten,
				KeineAutomatischeProduktAenderung = KeineAutomatischeProduktAenderung,
				ProduktAenderungNurBeiZyklusWechsel = ProduktAenderungNurBeiZyklusWechsel,
				VertragsAnlageMaxMonateImVoraus = VertragsAnlageMaxMonateImVoraus,
				VertragsAnlageZahlungsplanEnabled = VertragsAnlageZahlungsplanEnabled,
				VertragsAnlageSollstellungEnabled = VertragsAnlageSollstellungEnabled,
				VertragsAnlageStatischeBerechtigungEnabled = VertragsAnlageStatischeBerechtigungEnabled,
				ZyklusVerlaengerungInMonaten = ZyklusVerlaengerungInMonaten,
				MahnVorschlagEnabled = MahnVorschlagEnabled,
				RatenzahlungEnabled = RatenzahlungEnabled,
				FerienKalenderEnabled = FerienKalenderEnabled,
				AnlageImBackofficeErlaubt = AnlageImBackofficeErlaubt,
				ERechnungEnabled = ERechnungEnabled
			};
		}

		/// <summary>
		/// The non-generic ICloneable.Clone sends callers to the typed Clone, so both give the same
		/// copy.
		/// </summary>
		object ICloneable.Clone() => Clone();

		/// <summary>
		/// Checks whether this instance's type is the direct parent of the given child type.
		/// Rahmenvertrag is the parent of Systemkunde, Schule of Schueler, and Dachverband of
		/// Schule. Only the direct parent counts, so a Dachverband instance checked against
		/// Schueler gives false, and so does any child type not listed.
		/// </summary>
		public bool IstUebergeordneterVertragsTypVon(VertragsTyp untergeordneterVertragsTyp)
		{
			switch (untergeordneterVertragsTyp)
			{
				case VertragsTyp.Systemkunde:
					return VertragsTyp == VertragsTyp.Rahmenvertrag;
				case VertragsTyp.Schueler:
					return VertragsTyp == VertragsTyp.Schule;
				case VertragsTyp.Schule:
					return VertragsTyp == VertragsTyp.Dachverband;
				default:
					return false;
			}
		}

		public override string GetId()
		{
			return VertragsArtId;
		}
	}
}
