/*
 * Checks Briraria's range types and its argument guard. The guard is aliased as Guard so it does
 * not clash with xUnit's Assert. Ranges include both bounds, DateTimeRange orders ends given in
 * reverse, and reading ranges from XML consumes each element fully.
 */
using System.Xml;
using Briraria;
using Guard = global::Briraria.Diagnostics.Assert;

using Xunit;

namespace Tests.Briraria;

public class RangeTests
{
    [Fact]
    public void RangeBoundsCountAsInside()
    {
        var outer = new Range<int>(1, 10);

        Assert.True(new Range<int>(1, 10).IsInsideRange(outer));
        Assert.True(outer.ContainsRange(new Range<int>(3, 10)));
        Assert.False(outer.ContainsRange(new Range<int>(0, 5)));
        Assert.False(new Range<int>(5, 11).IsInsideRange(outer));
    }

    [Fact]
    public void DateTimeRangeOrdersItsEndsAndFindsTheQuarter()
    {
        var range = new DateTimeRange(new DateTime(2026, 3, 1), new DateTime(2026, 1, 1));

        Assert.Equal(new DateTime(2026, 1, 1), range.From);
        Assert.True(range.Contains(new DateTime(2026, 3, 1)));
        Assert.Equal(new DateTime(2026, 1, 1), DateTimeRange.GetQuarterAt(new DateTime(2026, 2, 10)).From);
        // A range that ends on the day the other begins is no overlap, even though Contains counts
        // that end as inside.
        Assert.False(range.OverlapsWith(new DateTimeRange(new DateTime(2026, 3, 1), new DateTime(2026, 4, 1))));
    }

    [Fact]
    public void ReadingARangeFromXmlLeavesTheReaderOnTheNextElement()
    {
        var reader = XmlReader.Create(new StringReader(
            "<Vertrag><Laufzeit from=\"\" to=\"\" /><Abrechnung from=\"0\" to=\"0\" /><Name>Abo</Name></Vertrag>"));
        reader.ReadStartElement("Vertrag");

        // Empty attributes for the open range and zeros for the closed one are both read. Each
        // read must leave the reader on the following element so Name can be read next.
        new OpenDateTimeRange().ReadXml(reader);
        new DateTimeRange().ReadXml(reader);

        Assert.Equal("Abo", reader.ReadElementContentAsString("Name", string.Empty));
    }

    [Fact]
    public void ArgumentRangeRejectsAnIndexPastTheLastColumn()
    {
        // Index 3 fails with 0 and 3 while 2 passes, so the upper value is exclusive, like a
        // column count.
        Assert.Throws<global::Briraria.Diagnostics.AssertionException>(() => Guard.ArgumentRange(3, 0, 3));
        Guard.ArgumentRange(2, 0, 3);
    }
}
