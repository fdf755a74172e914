/*
 * Groups arrays of Dienst and DurchgefuehrterAuftrag objects as one shift.
 */
namespace Dralelin.Modules.Perdis;

public class Schicht
{
    public Dienst[] Dienste { get; set; }

    public DurchgefuehrterAuftrag[] DurchgefuehrterAuftraege { get; set; }
}
