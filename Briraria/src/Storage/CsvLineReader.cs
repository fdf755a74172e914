/*
 * Splits one delimited line into fields once, at construction, then converts fields by zero-based
 * index on demand. The defaults are a tab delimiter and German culture, and the culture affects
 * number parsing. Splitting is plain String.Split with no quoting or escaping, and a trailing
 * delimiter yields an extra empty field, so "a\tb\t" has ItemCount 3. Date getters return null for
 * empty, malformed or pre-1900 values, while numeric and boolean getters throw on bad input. An
 * index at or past ItemCount throws IndexOutOfRangeException.
 */
using System.Globalization;
using Briraria.Diagnostics;

namespace Briraria.Storage;

public sealed class CsvLineReader : CsvLineReaderWriterBase
{
    private static readonly CultureInfo CultureInfoDe = new ("de-DE");
    private readonly string[] items;

    public int ItemCount => this.items.Length;

    public CsvLineReader(string line)
        : this(line, '\t', CultureInfoDe)
    {
    }

    public CsvLineReader(string line, char delimiter)
        : this(line, delimiter, CultureInfoDe)
    {
    }

    public CsvLineReader(string line, char delimiter, CultureInfo cultureInfo)
        : base(delimiter, cultureInfo)
    {
        Assert.NotNull(line);

        this.items = this.GetItems(line);
    }

    public string GetString(int index)
    {
        return this.items[index];
    }

    public bool GetBoolean(int index)
    {
        return ParseBoolean(this.items[index]);
    }

    public byte GetByte(int index)
    {
        return this.ParseByte(this.items[index]);
    }

    public int GetInt32(int index)
    {
        return this.ParseInt32(this.items[index]);
    }

    public long GetLong(int index)
    {
        return this.ParseInt64(this.items[index]);
    }

    public ushort GetUInt16(int index)
    {
        return this.ParseUInt16(this.items[index]);
    }

    public char GetCharacter(int index)
    {
        return ParseCharacter(this.items[index]);
    }

    public DateTime? GetDateTimeOrDate(int index)
    {
        return this.ParseDateTimeOrDate(this.items[index]);
    }

    public DateTime? GetDateTime(int index)
    {
        return this.ParseDateTime(this.items[index]);
    }

    public DateTime? GetDate(int index)
    {
        return this.ParseDate(this.items[index]);
    }

    private static bool ParseBoolean(string csvEntry)
    {
        // bool.Parse accepts "True" or "false" in any case, with surrounding spaces, but throws on
        // "1" or an empty field.
        return bool.Parse(csvEntry);
    }

    private DateTime? ParseDateTimeOrDate(string csvEntry)
    {
        // Length alone picks the layout: an 8-character field is read as yyyyMMdd and anything
        // else as yyyyMMddHHmmss. A field of any other length then fails parsing and yields null.
        if (csvEntry.Length == 8)
        {
            return this.ParseDate(csvEntry);
        }

        return this.ParseDateTime(csvEntry);
    }

    private DateTime? ParseDateTime(string csvEntry)
    {
        return this.GetDate(csvEntry, DateTimeFormat);
    }

    private DateTime? ParseDate(string csvEntry)
    {
        return this.GetDate(csvEntry, DateFormat);
    }

    private DateTime? GetDate(string csvEntry, string format)
    {
        if (csvEntry.Length == 0)
        {
            return default;
        }

        try
        {
            var date = DateTime.ParseExact(csvEntry, format, this.FormatProvider, DateTimeStyles.None);

            // Years before 1900 count as no date, so a zero-padded year such as 0001 gives null.
            return date.Year >= 1900 ? date : null;
        }
        catch (FormatException)
        {
            // Only FormatException is caught here. ParseExact raises it both for a wrong length
            // and for impossible values such as month 13.
            return default;
        }
    }

    private byte ParseByte(string csvEntry)
    {
        return byte.Parse(csvEntry, NumberStyles.Integer, this.FormatProvider);
    }

    private int ParseInt32(string csvEntry)
    {
        // int.Parse defaults to NumberStyles.Integer, so the German thousands separator in "1.234"
        // throws here, while GetLong accepts it.
        return int.Parse(csvEntry, this.FormatProvider);
    }

    private long ParseInt64(string csvEntry)
    {
        // NumberStyles.Any with German culture reads "1.234" as 1234, and it also allows currency
        // symbols and exponents.
        return long.Parse(csvEntry, NumberStyles.Any, this.FormatProvider);
    }

    private ushort ParseUInt16(string csvEntry)
    {
        return ushort.Parse(csvEntry, this.FormatProvider);
    }

    private static char ParseCharacter(string csvEntry)
    {
        if (csvEntry.Length < 1)
        {
            // An empty field maps to '\0', and longer fields keep only their first character.
            return '\0';
        }

        return csvEntry[0];
    }

    private string[] GetItems(string csv)
    {
        return csv.Split(this.Delimiter);
    }
}
