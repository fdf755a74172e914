/*
 * Position picker data as a cascade: Linie first, then Richtung for that Linie, then Haltestelle
 * for both.
 */
using System.Collections.Generic;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;

namespace Prinevik.Mobile.Module.Services
{
	public interface IPositionsauswahlRepository
	{
		IList<Linie> GetLinien();

		IList<Richtung> GetRichtungen(Linie selectedLinie);

		IList<Haltestelle> GetHaltestellen(Linie selectedLinie, Richtung selectedRichtung);
	}
}
