/*
 * Round-trips one CSV line through CsvLineWriter and CsvLineReader, and checks how field wrapping
 * treats empty fields.
 */
using System.Globalization;
using Briraria.Storage;
using Xunit;

namespace Tests.Briraria;

public class StorageTests
{
    [Fact]
    public void CsvLineWriterAndReaderRoundTripTypedFields()
    {
        var writer = new CsvLineWriter(';', CultureInfo.InvariantCulture);
        writer.Append("Abo");
        writer.Append(42);
        writer.AppendDate(new DateTime(2026, 12, 13));
        // A null DateTime writes an empty field. It still counts as the fourth item and reads back
        // as null, and the date above is written as yyyyMMdd.
        writer.AppendDateTime(null);

        Assert.Equal("Abo;42;20261213;", writer.ToString());

        var reader = new CsvLineReader(writer.ToString(), ';', CultureInfo.InvariantCulture);
        Assert.Equal(4, reader.ItemCount);
        Assert.Equal("Abo", reader.GetString(0));
        Assert.Equal(42, reader.GetInt32(1));
        Assert.Equal(new DateTime(2026, 12, 13), reader.GetDate(2));
        Assert.Null(reader.GetDateTime(3));
    }

    [Fact]
    public void CsvLineWriterWrapsOnlyNonEmptyFields()
    {
        var writer = new CsvLineWriter(';') { WrapFieldsWithValue = "\"" };
        writer.Append("a");
        writer.Append(string.Empty);

        // The empty second field stays bare while "a" is wrapped.
        Assert.Equal("\"a\";", writer.ToString());
    }
}
