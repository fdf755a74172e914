namespace Dralelin.Modules.Perdis;

using System;
using System.Collections.Generic;
using Dralelin.Modules.DatenBroadcaster;
using Briraria;

/// <summary>
/// Beinhaltet Stammdaten zu einem durchgeführten Auftrag.
/// </summary>
public sealed class DurchgefuehrterAuftrag : IDatenBroadcasterEntity, IEquatable<DurchgefuehrterAuftrag>, ICloner<DurchgefuehrterAuftrag>
{
    /// <summary>
    /// Gets or sets die AuftragId.
    /// </summary>
    public Guid AuftragId { get; set; }

    /// <summary>
    /// Gets or sets die MandantId.
    /// </summary>
    public int MandantId { get; set; }

    /// <summary>
    /// Gets or sets den aktuellen Status des Auftrags.
    /// </summary>
    public AuftragsStatus AuftragsStatus { get; set; }

    /// <summary>
    /// Gets or sets die tatsächlich benötigte Dauer für den Auftrag.
    /// </summary>
    public Dauer? TatsaechlicheDauer { get; set; }

    /// <summary>
    /// Gets or sets die tatsächlich gefahrene Strecke.
    /// </summary>
    public Strecke? TatsaechlicheStrecke { get; set; }

    /// <summary>
    /// Gets or sets den Grund für die Unterbrechung des Auftrags.
    /// </summary>
    public UnterbrechungsGrund? UnterbrechungsGrund { get; set; }

    /// <summary>
    /// Gets or sets die Eigenschaft ob der Auftrag konkretisiert worden ist.
    /// </summary>
    public bool IstKonkretisiertWorden { get; set; }

    /// <summary>
    /// Gets or sets die Zeit zu der der Auftrag das letztemal synchronisiert wurde.
    /// </summary>
    public DateTime? SynchronizationsZeitpunkt { get; set; }

    /// <summary>
    /// Erstellt eine Kopie dieser DurchgefuehrterAuftrag-Instanz.
    /// </summary>
    /// <returns>Eine neue, getrennte Kopie dieses Objekts.</returns>
    public DurchgefuehrterAuftrag DeepClone() =>
        new()
        {
            AuftragId = this.AuftragId,
            MandantId = this.MandantId,
            AuftragsStatus = this.AuftragsStatus,
            TatsaechlicheDauer = this.TatsaechlicheDauer?.DeepClone(),
            TatsaechlicheStrecke = this.TatsaechlicheStrecke?.DeepClone(),
            UnterbrechungsGrund = this.UnterbrechungsGrund?.DeepClone(),
            IstKonkretisiertWorden = this.IstKonkretisiertWorden,
            SynchronizationsZeitpunkt = this.SynchronizationsZeitpunkt,
        };

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object. </param>
    /// <returns>
    /// True if the specified object is equal to the current object; otherwise, false.
    /// </returns>
    public override bool Equals(object obj) => obj is DurchgefuehrterAuftrag durchgefuehrterAuftrag && this.Equals(durchgefuehrterAuftrag);

    /// <summary>
    /// Determines whether the specified <see cref="DurchgefuehrterAuftrag"/> is equal to the current <see cref="DurchgefuehrterAuftrag"/>.
    /// </summary>
    /// <param name="other">The <see cref="DurchgefuehrterAuftrag"/> to compare with the current <see cref="DurchgefuehrterAuftrag"/>.</param>
    /// <returns>
    /// True if the specified <see cref="DurchgefuehrterAuftrag"/> is equal to the current <see cref="DurchgefuehrterAuftrag"/>; otherwise, false.
    /// </returns>
    public bool Equals(DurchgefuehrterAuftrag? other)
        => other != null &&
            this.AuftragId.Equals(other.AuftragId) &&
            this.MandantId == other.MandantId &&
            this.AuftragsStatus == other.AuftragsStatus &&
            EqualityComparer<Dauer?>.Default.Equals(this.TatsaechlicheDauer, other.TatsaechlicheDauer) &&
            EqualityComparer<Strecke?>.Default.Equals(this.TatsaechlicheStrecke, other.TatsaechlicheStrecke) &&
            EqualityComparer<UnterbrechungsGrund?>.Default.Equals(this.UnterbrechungsGrund, other.UnterbrechungsGrund) &&
            this.IstKonkretisiertWorden == other.IstKonkretisiertWorden &&
            this.SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>A hash code for the current <see cref="DurchgefuehrterAuftrag"/>.</returns>
    public override int GetHashCode() => HashCode.Combine(this.AuftragId, this.MandantId, this.AuftragsStatus, this.TatsaechlicheDauer, this.TatsaechlicheStrecke, this.UnterbrechungsGrund, this.IstKonkretisiertWorden, this.SynchronizationsZeitpunkt);

    /// <summary>
    /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
    /// </summary>
    /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
    /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
    public bool HasEqualId(IDatenBroadcasterEntity entity)
    {
        // The cast throws InvalidCastException if the entity is not a DurchgefuehrterAuftrag, and
        // a null entity makes the next line throw NullReferenceException. Callers must only
        // compare entities of the same type.
        var casteEntity = (DurchgefuehrterAuftrag)entity;
        // Identity is the pair of order id and tenant, so the same order under two tenants counts
        // as two entities. Status, duration, route, interruption and sync time are ignored here; a
        // changed status still matches, while Equals would report a difference.
        return this.AuftragId == casteEntity.AuftragId &&
               this.MandantId == casteEntity.MandantId;
    }

    /// <summary>
    /// Determines whether one specified <see cref="DurchgefuehrterAuftrag" /> is equal to another specified <see cref="DurchgefuehrterAuftrag" />.
    /// </summary>
    /// <param name="left">The first <see cref="DurchgefuehrterAuftrag" /> to compare.</param>
    /// <param name="right">The second <see cref="DurchgefuehrterAuftrag" /> to compare.</param>
    /// <returns>
    /// True if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, false.
    /// </returns>
    public static bool operator ==(DurchgefuehrterAuftrag left, DurchgefuehrterAuftrag right)
        => EqualityComparer<DurchgefuehrterAuftrag>.Default.Equals(left, right);

    /// <summary>
    /// Determines whether one specified <see cref="DurchgefuehrterAuftrag" /> is unequal to another specified <see cref="DurchgefuehrterAuftrag" />.
    /// </summary>
    /// <param name="left">The first <see cref="DurchgefuehrterAuftrag" /> to compare.</param>
    /// <param name="right">The second <see cref="DurchgefuehrterAuftrag" /> to compare.</param>
    /// <returns>
    /// True if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, false.
    /// </returns>
    public static bool operator !=(DurchgefuehrterAuftrag left, DurchgefuehrterAuftrag right) => !(left == right);
}
