using System;
using System.Collections.Generic;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Data.Sqlite;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services.Services.SqliteCipher;

namespace Prinevik.Mobile.Services.Repositories
{
	/// <summary>
	/// Master data of the MaaS sale from the file MaasStammdaten.DB3, which the start-up updater
	/// downloads like the tariff data. A failed read is logged and gives an empty list, no product
	/// data (offer id -1) or no notice period (0).
	/// </summary>
	public sealed class MaasStammdatenRepository(ITerminalPaths terminalPaths)
		: MauiSqliteRepository(terminalPaths.GetAppFilePath("MaasStammdaten.DB3")), IMaasStammdatenRepository
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(MaasStammdatenRepository));

		public IList<Anrede> GetAnreden() => Read(() => GetList(
			"SELECT Anrede_Id, Bezeichnung, Geschlecht FROM VTS_Anrede ORDER BY Bezeichnung",
			row => new Anrede { Id = row.GetValue<string>(0), Bezeichnung = row.GetValue<string>(1), Geschlecht = row.GetValueOrDefault<string>(2) }), new List<Anrede>());

		public IList<Land> GetLaender() => Read(() => GetList(
			"SELECT Land_Id, Bezeichnung FROM VTS_Land ORDER BY Bezeichnung",
			row => new Land { Land_Id = row.GetValue<string>(0), Bezeichnung = row.GetValue<string>(1) }), new List<Land>());

		public IList<Titel> GetTiteln() => Read(() => GetList(
			"SELECT Titel_Id, Bezeichnung FROM VTS_Titel ORDER BY Bezeichnung",
			row => new Titel { Id = row.GetValue<string>(0), Bezeichnung = row.GetValue<string>(1) }), new List<Titel>());

		/// <summary>
		/// The day of the month up to which a contract of this product can still be cancelled for
		/// the current month.
		/// </summary>
		public int GetMindestKuendigungsdatumFromProduktId(int produktId) => Read(() => GetItem(
			"SELECT MindestKuendigungsTage FROM VTS_AboProduktDaten WHERE Produkt_Id = @produktId",
			row => (int)row.GetValue<long>(0), new SqliteParameter("produktId", produktId)), 0);

		public AboProduktDaten GetAboProduktDatenFromProduct(int produktId) => Read(() => GetItem(
			"SELECT AboProduktAngebot_Id FROM VTS_AboProduktDaten WHERE Produkt_Id = @produktId",
			row => new AboProduktDaten { AboProduktAngebotId = (int)row.GetValue<long>(0) }, new SqliteParameter("produktId", produktId)), null) ?? new AboProduktDaten();

		private static T Read<T>(Func<T> read, T fallback)
		{
			try
			{
				return read();
			}
			catch (Exception e)
			{
				Log.Error("Fehler beim Lesen der MaaS-Stammdaten", e);
				return fallback;
			}
		}
	}
}
