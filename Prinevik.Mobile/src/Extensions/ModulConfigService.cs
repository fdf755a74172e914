/*
 * Static registry of module configs keyed by ModulName, queried for feature tokens and per-module
 * feature config.
 */
namespace Prinevik.Mobile.Extensions;

public static class ModulConfigService
{
    private static readonly Dictionary<string, ModulConfig> modulConfigs = [];

    public static void AddConfig(ModulConfig? modulConfig)
    {
        if (modulConfig != null)
        {
            // TryAdd keeps the first config registered under a name; later ones with the same name
            // are ignored.
            modulConfigs.TryAdd(modulConfig.ModulName, modulConfig);
        }
    }

    public static bool HasFeature(string feature)
    {
        return modulConfigs.Values.Any(modul => modul.FeatureTokens.Contains(feature));
    }

    public static IFeatureConfig? GetFeatureConfig(string modulName)
    {
        return modulConfigs.TryGetValue(modulName, out ModulConfig? modulConfig) ? modulConfig.FeatureConfig : null;
    }
}
