using System;
using Briraria.Diagnostics;

namespace Dralelin.Modules.Tarif;

/// <summary>
/// Gives an enum field a display color as RGB bytes, each in the range 0 to 255.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class EnumColorAttribute : Attribute
{
    public byte R { get; }
    public byte G { get; }
    public byte B { get; }

    /// <summary>
    /// Create an enum color attribute.
    /// </summary>
    /// <param name="R">Red value.</param>
    /// <param name="G">Green value.</param>
    /// <param name="B">Blue value.</param>
    public EnumColorAttribute(byte R, byte G, byte B)
    {
        // Bytes are value types and can never be null, so these asserts never fire.
        Assert.NotNull(R, "R");
        Assert.NotNull(G, "G");
        Assert.NotNull(B, "B");
        this.R = R;
        this.G = G;
        this.B = B;
    }
}
