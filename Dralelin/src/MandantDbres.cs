/*
 * A Mandant read from a database row, adding the administrator account's id, name and password
 * fields.
 */
using System.Data;

#nullable enable

namespace Dralelin;

using Briraria;

public sealed class MandantDbres:Mandant
{
	public string? AdminBezeichnung { get; set; }
	public int AdminId { get; set; }
		public string? AdminPasswort { get; set; }

	public static MandantDbres ReadMandant(DataRow dataRow)
	{
		// Account_Id and AccountName fill the admin fields, and RV carries the row version taken
		// from the row.
		return new MandantDbres()
		{
			Id = dataRow.GetValue<int>("Mandant_Id"),
			Bezeichnung = dataRow.GetValue<string>("Bezeichnung"),
			Ort = dataRow.GetValueOrDefault<string?>("Ort"),
			Land = dataRow.GetValueOrDefault<string?>("Land"),
			AdminId = dataRow.GetValue<int>("Account_Id"),
			AdminBezeichnung = dataRow.GetValue<string>("AccountName"),
			RV = dataRow.GetValue<byte[]>("RV")
		};
	}
}
