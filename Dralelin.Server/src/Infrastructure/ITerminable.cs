/*
 * Gives a type one parameterless Terminate call that returns nothing.
 */
namespace Dralelin.Infrastructure
{
    public interface ITerminable
    {
        void Terminate();
    }
}
