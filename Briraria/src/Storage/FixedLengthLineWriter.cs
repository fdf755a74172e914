/*
 * Builds one fixed-width line by consuming the schema's fields strictly in order, one per Write
 * call. Each value is rendered to text, German culture by default, then checked against the
 * field's exact type and width and right-padded with the field's fill character. ToString pads any
 * fields not yet written, so the line always has the schema's full width. After that, every schema
 * field is used and further writes fail the "No field schemas left" check.
 */
using System.Globalization;
using System.Text;
using Briraria.Diagnostics;

namespace Briraria.Storage;

public sealed class FixedLengthLineWriter
{
    private static readonly CultureInfo DefaultCulture = new ("de-DE");
    private const string DateFormat = "yyyyMMdd";
    private const string DateTimeFormat = "yyyyMMddHHmmss";
    private readonly StringBuilder builder = new ();
    /// <summary>
    /// Index of the next schema field to fill; it only moves forward.
    /// </summary>
    private int fixedLengthFieldIndex;
    private readonly FixedLengthLineSchema fixedLengthLineSchema;
    private readonly IFormatProvider formatProvider;

    public FixedLengthLineWriter(FixedLengthLineSchema fixedLengthLineSchema, IFormatProvider formatProvider)
    {
        Assert.NotNull(fixedLengthLineSchema);
        Assert.NotNullOrEmpty(fixedLengthLineSchema.FieldSchemas);

        this.fixedLengthLineSchema = fixedLengthLineSchema;
        this.formatProvider = formatProvider;
    }

    public FixedLengthLineWriter(FixedLengthLineSchema fixedLengthLineSchema)
    {
        Assert.NotNull(fixedLengthLineSchema);
        Assert.NotNullOrEmpty(fixedLengthLineSchema.FieldSchemas);

        this.fixedLengthLineSchema = fixedLengthLineSchema;
        this.formatProvider = DefaultCulture;
    }

    private void WriteField(Type currentType, string value)
    {
        Assert.That(this.fixedLengthFieldIndex < this.fixedLengthLineSchema.FieldSchemas.Length, "No field schemas left.");

        var currentFixedLengthLineSchema = this.fixedLengthLineSchema.FieldSchemas[this.fixedLengthFieldIndex];

        Assert.NotNull(currentFixedLengthLineSchema);
        // Types must match exactly: Write<int?> checks typeof(int?), so a field declared as int
        // rejects it.
        Assert.That(currentType == currentFixedLengthLineSchema.Typ, "Missmatching Types");
        Assert.That(value.Length <= currentFixedLengthLineSchema.Length, "The value provided for this field is to long");

        // With Length 5 and FillCharacter ' ', the int 42 becomes "42   ", and an empty value
        // becomes five fill characters.
        value = value.PadRight(currentFixedLengthLineSchema.Length, currentFixedLengthLineSchema.FillCharacter);

        this.builder.Append(value);

        this.fixedLengthFieldIndex++;
    }

    public void Write(char value)
    {
        this.WriteField(typeof(char), value.ToString(CultureInfo.InvariantCulture));
    }

    public void Write(int value)
    {
        this.WriteField(typeof(int), value.ToString(this.formatProvider));
    }

    public void Write(float value)
    {
        this.WriteField(typeof(float), value.ToString(this.formatProvider));
    }

    public void Write(long value)
    {
        this.WriteField(typeof(long), value.ToString(this.formatProvider));
    }

    public void Write(decimal value)
    {
        this.WriteField(typeof(decimal), value.ToString(this.formatProvider));
    }

    public void Write<T>(T value)
    {
        var type = typeof(T);

        if (value is null)
        {
            this.WriteField(type, string.Empty);
        }
        else
        {
            // Uses parameterless ToString, so the current culture applies instead of this writer's
            // format provider.
            this.WriteField(type, value.ToString() ?? string.Empty);
        }
    }

    public void WriteDateTime(DateTime? dateTime, string? formatString = null)
    {
        // Date-time fields must be declared as DateTime. Null writes a field made only of fill
        // characters, and the default layout needs a width of at least 14.
        this.WriteField(typeof(DateTime), this.DateTimeToFixedLength(dateTime, formatString ?? DateTimeFormat));
    }

    public void WriteDate(DateTime? date, string? formatString = null)
    {
        // A custom format string can change the width the field needs; the default date layout
        // takes 8 characters.
        this.WriteField(typeof(DateTime), this.DateToFixedLength(date, formatString ?? DateFormat));
    }

    private string DateTimeToFixedLength(DateTime? dateTime, string? formatString = null)
    {
        return dateTime == null ? string.Empty : dateTime.Value.ToString(formatString, this.formatProvider);
    }

    private string DateToFixedLength(DateTime? date, string formatString)
    {
        return date != null ? date.Value.ToString(formatString, this.formatProvider) : string.Empty;
    }

    public override string ToString()
    {
        // Writes empty values into the remaining fields, so repeated calls return the same text.
        while (this.fixedLengthFieldIndex < this.fixedLengthLineSchema.FieldSchemas.Length)
        {
            this.WriteField(this.fixedLengthLineSchema.FieldSchemas[this.fixedLengthFieldIndex].Typ, string.Empty);
        }

        return this.builder.ToString();
    }
}
