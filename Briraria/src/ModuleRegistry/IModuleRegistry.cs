/*
 * An initializable registry of reference-type modules, with a RegisterModules call and a Modules
 * sequence.
 */
namespace Briraria.ModuleRegistry;

public interface IModuleRegistry<TModule> : IInitializable where TModule : class
{
    IEnumerable<TModule> Modules { get; }
    void RegisterModules();
}
