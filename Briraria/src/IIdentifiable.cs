/*
 * Exposes an Id of type TId. TId is covariant, so an IIdentifiable<string> also serves as an
 * IIdentifiable<object>.
 */
namespace Briraria;

public interface IIdentifiable<out TId>
{
    TId Id { get; }
}
