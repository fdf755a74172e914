/*
 * Master data lookups: lists of Anrede, Land and Titel, plus two lookups keyed by a product id
 * that return an int and AboProduktDaten.
 */
using System.Collections.Generic;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Models;

namespace Prinevik.Mobile.Services.Repositories
{
	public interface IMaasStammdatenRepository
	{
		IList<Anrede> GetAnreden();

		IList<Land> GetLaender();

		IList<Titel> GetTiteln();

		int GetMindestKuendigungsdatumFromProduktId(int produktId);

		AboProduktDaten GetAboProduktDatenFromProduct(int produktId);
	}
}
