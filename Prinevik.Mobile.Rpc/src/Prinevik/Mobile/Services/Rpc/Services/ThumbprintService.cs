using System.Xml.Serialization;
using Dralelin.Communication.Standard.Connections;

namespace Prinevik.Mobile.Services.Rpc.Services;

/// <summary>
/// The pinned server thumbprints, read from the ThumbprintConfiguration.xml built into this assembly. The app runs
/// with the ReleaseKundeProd configuration, so that list is the one used.
/// </summary>
public sealed class ThumbprintService : IThumbprintService
{
    private readonly string[] thumbprints;

    public ThumbprintService()
    {
        using var stream = typeof(ThumbprintService).Assembly.GetManifestResourceStream("Prinevik.Mobile.Rpc.ThumbprintConfiguration.xml");
        var configuration = (ThumbprintConfiguration)new XmlSerializer(typeof(ThumbprintConfiguration)).Deserialize(stream!)!;
        thumbprints = configuration.ReleaseKundeProdThumbprints;
    }

    public string[] GetThumbprints() => thumbprints;
}
