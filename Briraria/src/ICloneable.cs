/*
 * Adds a typed Clone to System.ICloneable. The new Clone hides the object-returning one, so
 * implementers must also supply ICloneable.Clone.
 */
namespace Briraria;

public interface ICloneable<out T> : ICloneable
{
    new T Clone();
}
