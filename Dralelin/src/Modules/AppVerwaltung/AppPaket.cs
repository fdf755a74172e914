/*
 * Bundles an app's metadata with its file bytes, both marked required. ToString shows the
 * metadata, or null when Meta is unset.
 */
using Briraria;
using Briraria.Collections;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.AppVerwaltung;

public sealed class AppPaket
{
    [LocalizedRequired]
    public AppMetadata Meta { get; set; }

    [LocalizedRequired]
    public byte[] FileData { get; set; }

    public override string? ToString() => Meta?.ToString();
}
