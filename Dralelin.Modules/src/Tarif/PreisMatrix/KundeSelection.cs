/*
 * Selection item pairing a customer key with a company name. For key 4711 and name "A", ToString
 * gives "4711 - A", or " - A" when Key is null.
 */
using System.Collections.Generic;
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Modules.Tarif.PreisMatrix;

public sealed class KundeSelection
{
	public KundeKey? Key { get; set; }

	public string? FirmenName { get; set; }

	public List<int>? VerbundeneKaProdukte { get; set; }

	public override string ToString()
	{
		return $"{Key?.KundenNummer} - {FirmenName}";
	}
}
