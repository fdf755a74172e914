/*
 * Two deep-clone contracts: one copies any given source object, the other takes no argument and
 * returns a T.
 */
namespace Briraria;

public interface ICloner
{
    TObject DeepClone<TObject>(TObject source);
}

public interface ICloner<out T>
{
    T DeepClone();
}
