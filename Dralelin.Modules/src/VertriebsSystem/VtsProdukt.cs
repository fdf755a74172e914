/*
 * Extends Produkt with subscription sales settings. These cover the payment interval, payment
 * method and payment terms taken into a contract when the product is chosen as main product, along
 * with personalisation and card layout, pricing and the approval procedure. MessagePack uses
 * property names as keys, and most settings are required when the object is created. Prices come
 * from inherited cent fields and are formatted as German euro text on demand. The tariff type is
 * rebuilt from the inherited Version on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.Tarif;
using Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem;
using Briraria;
using Briraria.Collections;
using Briraria.Domain.Annotations;
using DisplayAttribute = System.ComponentModel.DataAnnotations.DisplayAttribute;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

[MessagePackObject(keyAsPropertyName: true)]
public sealed class VtsProdukt : Produkt
{
	[Display(Name = "Produkt ABO Id")]
	public required int ProduktAboId { get; set; }

	[Display(Name = "Previous Produkt ABO Id")]
	public required int? PreviousProduktAboId { get; set; }

	[Display(Name = "Vertragsart Id")]
	public required string VertragsArtId { get; set; }

	[Display(Name = "Vertragstyp")]
	public required VertragsTyp VertragsTyp { get; set; }

	[Key(406)]
	public required bool UebernehmeHauptproduktRelation { get; set; }

	[Display(Name = "Bild notwendig")]
	public required bool BildNotwendig { get; set; }

	[Display(Name = "KFZ-Kennzeichen notwendig")]
	public required bool KfzKennzeichenNotwendig { get; set; }

	[Display(Name = "Feste Vertragslaufzeit")]
	public required bool FesteVertragslaufzeit { get; set; }

	[Display(Name = "Zahlungsabstand",
		Description =
		"Der Zahlungsabstand, welcher bei der Auswahl des Produktes als Hauptprodukt, standardmäßig in den Vertrag übernommen wird.")]
	public required ZahlungsAbstand ZahlungsAbstand { get; set; }

	[Display(Name = "Zahlweg",
		Description =
		"Der Zahlweg, welcher bei der Auswahl des Produktes als Hauptprodukt, standardmäßig in den Vertrag übernommen wird.")]
	public required ZahlWeg ZahlWeg { get; set; }

	[Display(Name = "Zahlungsbedingung",
		Description =
		"Die Zahlungsbedingung, welcher bei der Auswahl des Produktes als Hauptprodukt, standardmäßig in den Vertrag übernommen wird.")]
	public required ZahlungsBedingung ZahlungsBedingung { get; set; }

	[Display(Name = "Standard-Fahrtbereich",
		Description =
		"Der Fahrtbereich, welcher bei der Auswahl des Produktes als Standard Fahrtbereich ausgewählt wird.")]
	public FahrtbereichRelation StandardRelation { get; set; }

	public required bool Personalisierbar { get; set; }

	[Display(Name = "Personalisierung Layoutname")]
	public required string PersonalisierungLayoutName { get; set; }

	[Display(Name = "Personalisierung EFM-Struktur")]
	public required string PersonalisierungEfmStruktur { get; set; }

	[Display(Name = "Personalisierung EFM-Daten")]
	public required string PersonalisierungEfmData { get; set; }

	[Display(Name = "Personalisierung als Papierticket")]
	public required bool PapierTicket { get; set; }

	[Display(Name = "Papierticket Druckvorlage-Id")]
	public required int? PapierTicketDruckTemplateId { get; set; }

	[Display(Name = "Preisfindung über Preismatrix")]
	public required PreisMatrixTyp PreisMatrix { get; set; }

	[Display(Name = "Preisstufe")]
	public required string PreisStufe { get; set; }

	public required bool Persoenlich { get; set; }

	[Display(Name = "Erlaubte Personalisierungstypen")]
	public ProduktPersonalisierungsTyp[] ErlaubtePersonalisierungsTypen { get; set; }

	[Display(Name = "Umbuchung auf übergeordneten Vertrag")]
	public required bool UmbuchungAufUebergeordnetenVertrag { get; set; }

	[Display(Name = "Chipkarten Layoutname")]
	public required string ChipkartenLayoutName { get; set; }

	[Display(Name = "Vertriebskanal Abo Online verfügbar")]
	public required bool VertriebskanalAboOnlineVerfuegbar { get; set; }

	public required FreigabeVerfahren FreigabeVerfahren { get; set; }
	public required bool FreigabeVerfahrenInBackOfficeNotwendig { get; set; }

	/// <summary>
	/// Default-Wert: Übernimmt eine Schule den Eigenanteil oder nicht?
	/// </summary>
	public required bool ProduktDefaultSchuleUebernimmtEigenanteil { get; set; }
	/// <summary>
	/// Anzahl Wertmarken, die vom Ausweis abgebucht werden sollen.
	/// </summary>
	/// <value>
	/// Muss nicht verwendet werden, wenn keine Wertmarken verwendet werden.
	/// </value>
	public required int? AnzahlWertmarken { get; set; }

	[Display(Name = "Preis (Teil 1)",
		Description =
		"Der erste Teil des Preis des Produktes in Euro in Brutto inkl. MwSt.")]
	[IgnoreMember]
	public string PreisTeil1InEuro => ConvertMoneyToString(PreisTeil1InCent / 100.0M);

	[Display(Name = "Preis (Teil 2)",
		Description =
		"Der zweite Teil des Preis des Produktes in Euro in Brutto inkl. MwSt.")]
	[IgnoreMember]
	public string? PreisTeil2InEuro => PreisTeil2InCent.HasValue ? ConvertMoneyToString(PreisTeil2InCent.Value / 100.0M) : null;

	[IgnoreMember]
	[Browsable(false)]
	public int PreisGesamtInCent => PreisTeil1InCent + PreisTeil2InCent.GetValueOrDefault();

	[Display(Name = "Preis (gesamt)",
		Description = "Der Preis des Produktes in Euro in Brutto inkl. MwSt.")]
	[IgnoreMember]
	public string PreisGesamtInEuro => ConvertMoneyToString(PreisGesamtInCent / 100.0M);

	[XmlIgnore]
	[IgnoreMember]
	public VtsTarifArt TarifArt =>
		Version?.Tarifart is { } tarifArt
			? new VtsTarifArt
			{
				Code = tarifArt.TarifartId,
				Description = tarifArt.Bezeichnung,
				ErfOrgId = tarifArt.ErfOrgId,
				ErfKeyVersion = tarifArt.ErfKeyVersion,
				PvOrgId = tarifArt.PvOrgId,
				PvKeyVersion = tarifArt.PvKeyVersion,
				BundesweiteErfOrgId = tarifArt.BundesweiteErfOrgId,
				BundesweiteErfKeyVersion = tarifArt.BundesweiteErfKeyVersion
			}
			: new VtsTarifArt();

	/// <summary>
	/// Uses a fixed de-DE culture whatever the current thread culture is, so the "C" format always
	/// gives comma decimals and the euro sign.
	/// </summary>
	private static string ConvertMoneyToString(decimal money) => money.ToString("C", new CultureInfo("de-DE"));

	public List<ProduktAboFreigabeVefahrenAusgabeForm> ErlaubteAusgabeFormenFuerFreigabeVerfahren { get; set; } = new();

	/// <summary>
	/// Returns true when no allowed output forms are configured, which means no restriction
	/// applies. Otherwise it returns true only if some entry's AusgabeForm has the given
	/// personalisation type. Entries with a null AusgabeForm never match.
	/// </summary>
	public bool GetFreigabeVerfahrenFuerAusgabeFormErlaubt(ProduktPersonalisierungsTyp personalisierungsTyp)
	{
		return ErlaubteAusgabeFormenFuerFreigabeVerfahren.IsNullOrEmpty()
			|| ErlaubteAusgabeFormenFuerFreigabeVerfahren.Any(ea => ea.AusgabeForm?.PersonalisierungsTyp == personalisierungsTyp);
	}

	/// <summary>
	/// Shows only Code when Description is empty or equal to Code, which avoids text like "A1 -
	/// A1". For example, Code "A1" with Description "Abo" gives "A1 - Abo", and a null Code with no
	/// description gives an empty string.
	/// </summary>
	public override string ToString()
	{
		if (Code == Description || string.IsNullOrEmpty(Description))
		{
			return Code ?? "";
		}

		return Code + " - " + Description;
	}
}
