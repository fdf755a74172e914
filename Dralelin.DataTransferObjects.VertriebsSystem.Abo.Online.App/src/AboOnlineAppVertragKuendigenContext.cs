using System.Diagnostics.CodeAnalysis;
using Dralelin.Modules.VertriebsSystem;
using Briraria.Domain.Annotations;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Kontext-Objekt für die Vertragskündigung aus der Online-App.
/// </summary>
public sealed record AboOnlineAppVertragKuendigenContext
{
    /// <summary>
    /// Vertrag, der gekündigt werden soll.
    /// </summary>
    [LocalizedRequired]
    public required VertragKey VertragKey { get; init; }

    /// <summary>
    /// Kündigungsdatum, zu dem der Vertrag gekündigt werden soll.
    /// </summary>
    [LocalizedRequired]
    public required DateTime KuendigungsDatum { get; init; }

    /// <summary>
    /// Kündigungsgrund, falls gewünscht.
    /// </summary>
    public required string KuendigungsGrundCode { get; init; }
}
