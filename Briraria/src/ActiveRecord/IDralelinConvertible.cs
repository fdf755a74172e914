/*
 * Declares one conversion returning T, and T is covariant, so an IDralelinConvertible<string> can
 * also be used as an IDralelinConvertible<object>.
 */
namespace Briraria.ActiveRecord;

public interface IDralelinConvertible<out T>
{
    T ToDralelin();
}
