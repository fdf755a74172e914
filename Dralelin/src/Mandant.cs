/*
 * Tenant entity with an int id and a name, serialized by XML and MessagePack, with optional
 * company data. Equality and hashing use only Id and Bezeichnung, and the == and != operators
 * follow the same rule.
 */
namespace Dralelin;

using MessagePack;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Xml.Serialization;

[Serializable]
[MessagePackObject]
public class Mandant:DbEntity,IEquatable<Mandant>
{
	public Mandant()
	{
		// Bezeichnung starts empty rather than null, so ToString and the ordinal comparison see an
		// empty name.
		Bezeichnung = string.Empty;
	}

	[XmlAttribute]
	[Key(100)]
	public Int32 Id { get; set; } = default;

	[XmlAttribute]
	[Key(101)]
	public string Bezeichnung { get; set; }

	/// <summary>
	/// XmlIgnore together with IgnoreMember keeps this property out of both XML and MessagePack
	/// output.
	/// </summary>
	[XmlIgnore]
	[IgnoreMember]
	public string Ort { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public string Land { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public string Url { get; set; }

	[XmlIgnore]
	[NotMapped]
	[IgnoreMember]
	public string[] Thumbprints { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public string UserName { get; set; }

	[XmlIgnore]
	[IgnoreMember]
	public string UserPasswordHash { get; set; }

	[Key(102)]
	public bool IsDefault { get; set; }

	[Key(103)]
	[NotMapped]
	public FirmenDaten FirmenDaten { get; set; }

	/// <summary>
	/// FirmenDaten is rebuilt as a new instance, so edits to the copy's company data do not reach
	/// the source.
	/// </summary>
	public Mandant Copy()
	{
		return new Mandant
		{
			Id = Id,
			Bezeichnung = Bezeichnung,
			FirmenDaten = this.FirmenDaten is null ? null : new FirmenDaten
			{
				FirmenName = FirmenDaten.FirmenName,
				FirmenStrasse = FirmenDaten.FirmenStrasse,
				FirmenHausNr = FirmenDaten.FirmenHausNr,
				FirmenHausNrZusatz = FirmenDaten.FirmenHausNrZusatz,
				FirmenPostfachNr = FirmenDaten.FirmenPostfachNr,
				FirmenPLZ = FirmenDaten.FirmenPLZ,
				FirmenOrt = FirmenDaten.FirmenOrt,
				FirmenLandId = FirmenDaten.FirmenLandId,
				FirmenUStIdNr = FirmenDaten.FirmenUStIdNr
			}
		};
	}

	public override string ToString()
	{
		// E.g. Id 5 with Bezeichnung "Nord" gives "5 - Nord"; with an empty or null name it gives
		// only "5".
		return String.IsNullOrEmpty(Bezeichnung) ? Id.ToString(CultureInfo.CurrentCulture) : $"{Id} - {Bezeichnung}";
	}

	#region Implement IEquatable<Mandant>

	public bool Equals(Mandant other)
	{
		// There is no runtime-type check, so a derived instance equals a plain Mandant with the
		// same Id and the same case-sensitive name.
		return (other != null) &&
			Id == other.Id &&
			string.Equals(Bezeichnung,other.Bezeichnung,StringComparison.Ordinal);
	}

	public static bool operator ==(Mandant mandant1,Mandant mandant2) => EqualityComparer<Mandant>.Default.Equals(mandant1,mandant2);

	public static bool operator !=(Mandant mandant1,Mandant mandant2) => !(mandant1 == mandant2);

		public override bool Equals(object obj) => Equals(obj as Mandant);

		public override int GetHashCode() => HashCode.Combine<int, string>(Id, Bezeichnung);

	#endregion
}
