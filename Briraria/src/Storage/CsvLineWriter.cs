/*
 * Builds one delimited line field by field in a buffer, and ToString returns the line so far.
 * Every Append overload funnels into Append(string). That method puts the delimiter before every
 * field except the first and, when WrapFieldsWithValue is set, surrounds non-empty fields with it.
 * Numbers use the format provider, German by default, so 1.5m becomes "1,5", which collides with a
 * comma delimiter because nothing is escaped.
 */
using System.Globalization;
using System.Text;

namespace Briraria.Storage;

public sealed class CsvLineWriter : CsvLineReaderWriterBase
{
    private static readonly CultureInfo DefaultCulture = new ("de-DE");
    private readonly StringBuilder builder = new ();

    /// <summary>
    /// Counts appended fields, empty ones included, and decides whether a delimiter goes first.
    /// </summary>
    public int ItemCount { get; private set; }

    public string? WrapFieldsWithValue { get; set; }

    public CsvLineWriter(char delimiter, IFormatProvider formatProvider)
        : base(delimiter, formatProvider)
    {
    }

    public CsvLineWriter(char delimiter)
        : this(delimiter, DefaultCulture)
    {
    }

    public void Append(string? value)
    {
        this.PreAppend(value);
        this.builder.Append(value);
        this.PostAppend(value);
    }

    private void PreAppend(string? value)
    {
        if (this.ItemCount > 0)
        {
            this.builder.Append(this.Delimiter);
        }

        // Empty and null values are never wrapped: with wrap value " and delimiter ';', appending
        // "a", "" and "b" gives "a";;"b".
        if (!string.IsNullOrEmpty(value) && this.WrapFieldsWithValue is not null)
        {
            this.builder.Append(this.WrapFieldsWithValue);
        }
    }

    private void PostAppend(string? value)
    {
        if (!string.IsNullOrEmpty(value) && this.WrapFieldsWithValue is not null)
        {
            this.builder.Append(this.WrapFieldsWithValue);
        }

        this.ItemCount++;
    }

    public void Append(char value)
    {
        // Characters are written independently of any culture.
        this.Append(value.ToString(CultureInfo.InvariantCulture));
    }

    public void Append(int value)
    {
        var valueAsString = value.ToString(this.FormatProvider);

        this.Append(valueAsString);
    }

    public void Append(float value)
    {
        var valueAsString = value.ToString(this.FormatProvider);

        this.Append(valueAsString);
    }

    public void Append(long value)
    {
        var valueAsString = value.ToString(this.FormatProvider);

        this.Append(valueAsString);
    }

    public void Append(decimal value)
    {
        var valueAsString = value.ToString(this.FormatProvider);

        this.Append(valueAsString);
    }

    public void Append(object? value)
    {
        // Strings pass through unchanged, a DateTime uses the yyyyMMddHHmmss layout, and other
        // IFormattable values use the format provider. Null and anything else become an empty
        // field that still counts toward ItemCount.
        if (value is string)
        {
            this.Append(value.ToString());

            return;
        }

        if (value is DateTime dateTime)
        {
            this.AppendDateTime(dateTime);

            return;
        }

        if (value is IFormattable formattable)
        {
            this.Append(formattable.ToString(format: null, this.FormatProvider));

            return;
        }

        this.Append(string.Empty);
    }

    /// <summary>
    /// Arguments whose static type has no dedicated overload bind here rather than to
    /// Append(object), because an exact generic match beats a conversion to object. So a double or
    /// a DateTime goes through parameterless ToString under the current culture, not through the
    /// format provider or the CSV date layout.
    /// </summary>
    public void Append<T>(T? value)
    {
        var valueString = value is null ? null : value.ToString();

        this.Append(valueString);
    }

    public void AppendDateTime(DateTime? dateTime)
    {
        this.Append(this.DateTimeToCsv(dateTime));
    }

    public void AppendDate(DateTime? date)
    {
        this.Append(this.DateToCsv(date));
    }

    private string DateTimeToCsv(DateTime? dateTime)
    {
        // Null gives an empty field, which is therefore never wrapped.
        return dateTime is null ? string.Empty : dateTime.Value.ToString(DateTimeFormat, this.FormatProvider);
    }

    private string DateToCsv(DateTime? date)
    {
        return date is not null ? date.Value.ToString(DateFormat, this.FormatProvider) : string.Empty;
    }

    public override string ToString()
    {
        return this.builder.ToString();
    }
}
