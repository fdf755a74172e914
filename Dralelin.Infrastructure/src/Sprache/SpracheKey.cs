/*
 * Identifies the two languages with explicit numbers 0 and 1.
 */
namespace Dralelin.Infrastructure.Sprache
{
    public enum SpracheKey
    {
        Deutsch = 0,

        Englisch = 1
    }
}
