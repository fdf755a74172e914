/*
 * One module's entry: ModulName is its registry key, and HasFeature matches against FeatureTokens.
 */
using Prinevik.Mobile.Features;

namespace Prinevik.Mobile.Extensions;

public sealed class ModulConfig
{    
    public required string ModulName { get; set; }
    public string[] FeatureTokens { get; set; } = [];
    public IFeatureConfig? FeatureConfig { get; set; }
}
