/*
 * Contract for the profile view model: account name, profile items and app version, plus async
 * actions for logout, exports and opening Lizenzen, Impressum, Datenschutz or a given link.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Prinevik.Mobile.Module.Models;

namespace Prinevik.Mobile.Module.Features.Profil
{
	public interface IProfilViewModel
	{
		string Name { get; set; }

		IList<ProfilItem> ProfilItems { get; set; }

		string AppVersion { get; }

		Task SetAccountName();

		Task Logout();

		Task OpenLizenzen();

		Task ExportDatabases();

		Task ExportLogs();

		Task OpenImpressum();

		Task OpenDatenschutz();

		Task OpenLink(string link);
	}
}
