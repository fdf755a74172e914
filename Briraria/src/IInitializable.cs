/*
 * Declares a single parameterless Initialize step.
 */
namespace Briraria;

public interface IInitializable
{
    void Initialize();
}
