/*
 * Read-only DTV settings: three bool switches and three plain strings, plus a project file name.
 */
namespace Dralelin.Infrastructure.Configuration
{
    public interface IDtvFeatureConfig
    {
        bool DtvIcaVerwenden { get; }
        string ProjektFileName { get; }
        bool SubDTVDatenMitExportieren { get; }
        string DienststellenNummer { get; }
        string Schalter { get; }
        bool UsePreFileNameNotification { get; }
    }
}
