/*
 * Pairs two FilterItem conditions with an integer LogicalOperator, serialized by MessagePack under
 * keys 0 to 2. MessagePack uses the empty constructor, and the other constructor runs
 * Assert.NotNull on both items before storing them.
 */
using System;
using Briraria.Diagnostics;
using MessagePack;

namespace Dralelin.Modules.Statistik.Filter;

[Serializable]
[MessagePackObject]
public sealed class FieldFilter
{
    [Key(0)]
    public FilterItem Filter1 { get; set; }

    [Key(1)]
    public FilterItem Filter2 { get; set; }

    [Key(2)]
    public int LogicalOperator { get; set; }

    [SerializationConstructor]
    public FieldFilter()
    {
    }

    public FieldFilter(FilterItem filter1, FilterItem filter2, int logicalOperator)
    {
        Assert.NotNull(filter1, "filter1");
        Assert.NotNull(filter2, "filter2");
        this.Filter1 = filter1;
        this.Filter2 = filter2;
        this.LogicalOperator = logicalOperator;
    }
}
