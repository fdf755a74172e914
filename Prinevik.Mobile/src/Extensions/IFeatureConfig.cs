namespace Prinevik.Mobile.Extensions;

/// <summary>
/// Module-specific settings carried by a <see cref="ModulConfig"/>.
/// </summary>
public interface IFeatureConfig
{
}
