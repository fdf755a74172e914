/*
 * Address picker data as a cascade: each list is narrowed by the earlier selections, from Ort
 * through Postleitzahl and Strasse to Hausnummer and HausnummerZusatz. GetAllStrassen needs only
 * an Ort, and GetPostleitzahlenFromStrasse goes the other way, from a street to its postcodes.
 */
using System.Collections.Generic;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;

namespace Prinevik.Mobile.Module.Services
{
	public interface IAdressenauswahlRepository
	{
		IList<Ort> GetOrte();

		IList<Postleitzahl> GetPostleitzahlen(Ort selectedOrt);

		IList<Postleitzahl> GetPostleitzahlenFromStrasse(Ort selectedOrt, Strasse selectedStrasse);

		IList<Strasse> GetStrassen(Ort selectedOrt, Postleitzahl selectedPostleitzahl);

		IList<Strasse> GetAllStrassen(Ort selectedOrt);

		IList<Hausnummer> GetHausnummern(Ort selectedOrt, Postleitzahl selectedPostleitzahl,
			Strasse selectedStrasse);

		IList<HausnummerZusatz> GetHausnummerZusaetze(Ort selectedOrt, Postleitzahl selectedPostleitzahl,
			Strasse selectedStrasse, Hausnummer selectedHausnummer);
	}
}
