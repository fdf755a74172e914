using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.Ticket;

/// <summary>
/// A single validation of a ticket. Each entry counts once toward the ticket's maximum.
/// </summary>
public sealed class Entwertung
{
    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    /// <value>The Id.</value>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the KontrollZeitpunkt.
    /// </summary>
    /// <value>The KontrollZeitpunkt.</value>
    public DateTime KontrollZeitpunkt { get; set; }

    /// <summary>
    /// Gets or sets the SerienNummer.
    /// </summary>
    /// <value>The SerienNummer.</value>
    public string SerienNummer { get; set; }
}
