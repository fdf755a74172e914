/*
 * Declares a module that registers extra types through a given register.
 */
namespace Briraria.Storage;

public interface IXmlSerializerExtraTypeModule
{
    void RegisterExtraTypes(IXmlSerializerExtraTypeRegister typeRegister);
}
