/*
 * Each flag is a distinct bit, so options combine with |; for example, IgnoreCase |
 * CultureInvariant is 6.
 */
namespace Briraria.Wildcard;

[Flags]
public enum WildcardOptions
{
    None = 0x0,
    Compiled = 0x1,
    IgnoreCase = 0x2,
    CultureInvariant = 0x4
}
