using System;

namespace Dralelin.Modules.VdvKa.Auftraege;

/// <summary>
/// Base class for an order to the VDV-KA system. Subclasses fix the transaction type in their
/// constructor.
/// </summary>
public class Auftrag
{
    /// <summary>
    /// Eindeutige Id des Auftrags.
    /// </summary>
    public int? AuftragId { get; set; }

    /// <summary>
    /// Id des VKP-Mandanten des Auftrags.
    /// </summary>
    public int MandantId { get; set; }

    public TransTransaktionsTyp TransaktionsTyp { get; set; }
            
    /// <summary>
    /// Local time at construction, unless overwritten.
    /// </summary>
    public DateTime ErstellDatum { get; set; } = DateTime.Now;
            
    /// <summary>
    /// Der Auftrag soll ab diesem Zeitpunkt erzeugt werden können.
    /// </summary>
    public DateTime? ErzeugenAb { get; set; }
}

public sealed class AuftragTransaktion
{
    public int TransaktionId { get; set; }
}

/// <summary>
/// Der VKP fungiert als Sperrauftraggeber. Es wird ein Sperrauftrag erstellt und anschließend versandt.
/// </summary>
public abstract class SperrAuftrag : Auftrag
{
    /// <summary>
    /// Reason and mode of the block. SperreBis null leaves the end open.
    /// </summary>
    public SperrlistenStatusCode SperrGrund { get; set; }

    public SperrModusType SperrModus { get; set; }

    public DateTime? SperreBis { get; set; }
}

/// <summary>
/// Sperrauftrag für eine Applikation.
/// </summary>
public sealed class SperrAuftragApplikation : SperrAuftrag, IAuftragApplikation
{
    /// <summary>
    /// Always sets the transaction type for blocking an application.
    /// </summary>
    public SperrAuftragApplikation()
    {
        TransaktionsTyp = TransTransaktionsTyp.TXSAUFA;
    }

    public long NmAppInstanznummer { get; set; }

    public int AppSynchronNummer { get; set; }

    public int AppKvpId { get; set; }
}

/// <summary>
/// Sperrauftrag für eine Berechtigung.
/// </summary>
public sealed class SperrAuftragBerechtigung : SperrAuftrag, IAuftragBerechtigung
{
    /// <summary>
    /// Always sets the transaction type for blocking an entitlement.
    /// </summary>
    public SperrAuftragBerechtigung()
    {
        TransaktionsTyp = TransTransaktionsTyp.TXSAUFB;
    }

    public long BerechtigungNummer { get; set; }

    public int BerechtigungKvpId { get; set; }

    public int ProduktNummer { get; set; }

    public long ProduktOrganisationId { get; set; }

    /// <summary>
    /// The entitlement sync number is one byte, range 0 to 255.
    /// </summary>
    public byte BerSynchronNummer { get; set; }

    public DateTime? SperreVon { get; set; }
}

/// <summary>
/// Freigabeauftrag für eine Applikation. 
/// </summary>
public sealed class SperrfreigabeAuftragApplikation : Auftrag, IAuftragApplikation
{
    /// <summary>
    /// Always sets the transaction type for releasing an application block.
    /// </summary>
    public SperrfreigabeAuftragApplikation()
    {
        TransaktionsTyp = TransTransaktionsTyp.TXSFREIA;
    }

    public long NmAppInstanznummer { get; set; }

    public int AppSynchronNummer { get; set; }

    public int AppKvpId { get; set; }
}
