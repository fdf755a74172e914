/*
 * Declares registration of an extra type for a base type, either generically or by Type.
 */
namespace Briraria.Storage;

public interface IXmlSerializerExtraTypeRegister
{
    void RegisterExtraType<TBaseType, TExtraType>();

    void RegisterExtraType(Type baseType, Type extraType);
}
