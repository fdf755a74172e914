/*
 * Holds the delimiter, the format provider and the two fixed date layouts shared by CSV reading
 * and writing, so a date takes 8 characters and a date-time 14.
 */
namespace Briraria.Storage;

public abstract class CsvLineReaderWriterBase
{
    protected const string DateFormat = "yyyyMMdd";
    protected const string DateTimeFormat = "yyyyMMddHHmmss";

    public char Delimiter { get; }

    public IFormatProvider FormatProvider { get; }

    protected CsvLineReaderWriterBase(char delimiter, IFormatProvider formatProvider)
    {
        this.Delimiter = delimiter;
        this.FormatProvider = formatProvider;
    }
}
