/*
 * Declares an empty sealed class with no members or state.
 */
namespace Dralelin.Infrastructure.Kartenterminal
{
    public sealed class RecreateKartenTerminal
    {
    }
}
