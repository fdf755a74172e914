/*
 * Exposes whether an object is valid and the related error text.
 */
namespace Briraria;

public interface IValidated
{
    Boolean IsValid { get; }
    String ValidationError { get; }
}
