/*
 * Writes the range as "from" and "to" XML attributes holding DateTime.ToBinary numbers in
 * invariant culture, with an empty string for an open bound. Reading parses them back with
 * FromBinary, which also restores the Kind.
 */
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Briraria.Diagnostics;

namespace Briraria;

public partial struct OpenDateTimeRange : IXmlSerializable
{
	public XmlSchema GetSchema()
	{
		return null;
	}

	public void ReadXml(XmlReader reader)
	{
		Assert.NotNull(reader, "reader");
		reader.MoveToContent();
		string fromText = reader.GetAttribute("from");
		// An empty or missing attribute leaves the field as it was, which is null on a default
		// instance.
		if (!String.IsNullOrEmpty(fromText))
		{
			from = DateTime.FromBinary(long.Parse(fromText, CultureInfo.InvariantCulture));
		}
		string toText = reader.GetAttribute("to");
		if (!String.IsNullOrEmpty(toText))
		{
			to = DateTime.FromBinary(long.Parse(toText, CultureInfo.InvariantCulture));
		}
		// Skip moves the reader past the whole element so the caller continues after it.
		reader.Skip();
	}

	public void WriteXml(XmlWriter writer)
	{
		Assert.NotNull(writer, "writer");
		writer.WriteAttributeString("from",
			from.HasValue ? from.Value.ToBinary().ToString(CultureInfo.InvariantCulture) : String.Empty);
		writer.WriteAttributeString("to",
			to.HasValue ? to.Value.ToBinary().ToString(CultureInfo.InvariantCulture) : String.Empty);
	}
}
