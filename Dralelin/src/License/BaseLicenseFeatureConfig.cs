/*
 * Serves as the base for license feature configs, each of which registers its extra types with the
 * XML serializer.
 */
using Briraria.Storage;

namespace Dralelin.License
{
    public abstract class BaseLicenseFeatureConfig : IXmlSerializerExtraTypeModule
    {
        public abstract void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register);
    }
}
