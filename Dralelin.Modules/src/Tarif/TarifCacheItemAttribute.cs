/*
 * Marks a class with a TarifCacheItemTyp. AttributeUsage allows it on classes only, once per
 * class.
 */
using System;

namespace Dralelin.Modules.Tarif;

[AttributeUsage(AttributeTargets.Class)]
public class TarifCacheItemAttribute : Attribute
{
	public TarifCacheItemTyp TarifCacheItemTyp { get; set; }

	public TarifCacheItemAttribute(TarifCacheItemTyp tarifCacheItemTyp)
	{
		TarifCacheItemTyp = tarifCacheItemTyp;
	}
}
