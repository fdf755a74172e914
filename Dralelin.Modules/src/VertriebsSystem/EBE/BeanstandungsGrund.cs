using Dralelin.Modules.VertriebsSystem.Verkauf;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

/// <summary>
/// Complaint reason. Keys start at 100, presumably to keep clear of the base entity's keys.
/// </summary>
[MessagePackObject]
public sealed class BeanstandungsGrund : StringCodeLongTextEntity
{
    /// <summary>
    /// Vorfallproduktselector beschreibt nach welchen Zuschlägen gesucht werden soll.
    /// Ist der Wert null, wird per Default der Standardzuschlag verwendet.
    /// Ein Selektionskriterium kann zum Beispiel PM (Produktmeldung) sein,
    /// um den PM-Zuschlag zu suchen. Eine Produktmeldung kann auch ein
    /// Schadensbericht für einen Sachschaden an Liniengut sein.
    /// </summary>
    [Key(100)]
    public string VorfallProduktSelector { get; set; }

    /// <summary>
    /// Ist für dem Grund eine Pauschale im Tarifbereich Pauschale vorhanden,
    /// so kann hier für den Beanstandungsgrund ein Betrag in die Pauschale verbucht werden
    /// auch der Wert kann hier angegeben werden. Der Wert kann im Verkauf natürlich
    /// angepasst werden.Handelt man sich um Erstattungsanträge, dann wird der Standardbetrag
    /// beim Anlegen des Vorfalls verwendet.
    /// </summary>
    [Key(101)]
    public decimal Betrag { get; set; }

    /// <summary>
    /// Key 102 is serialized as a tuple array. Changing the tuple shape breaks existing data.
    /// </summary>
    [Key(102)]
    public (int, int, string)[] VertragsArtenKeys { get; set; }
}
