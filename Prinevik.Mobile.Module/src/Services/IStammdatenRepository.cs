/*
 * Synchronous master data lookups that return lists of Land, Anrede and Titel.
 */
using System.Collections.Generic;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Models;

namespace Prinevik.Mobile.Module.Services
{
	public interface IStammdatenRepository
	{
		IList<Land> GetLaender();

		IList<Anrede> GetAnreden();

		IList<Titel> GetTiteln();
	}
}
