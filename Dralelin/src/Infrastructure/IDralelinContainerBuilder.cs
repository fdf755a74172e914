/*
 * One method that hands over an already built object for registration.
 */
namespace Dralelin.Infrastructure
{
    public interface IDralelinContainerBuilder
    {
        void RegisterSingleInstance(object instance);
    }
}
