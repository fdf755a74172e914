/*
 * Declares a handler that receives the exception typed as Object.
 */
namespace Briraria;

public interface IExceptionHandlingModule
{
    void Handle(Object exception);
}
