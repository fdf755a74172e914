using Dralelin.Modules.AccessControl;
using Dralelin.Modules.Perdis;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.Modules.WL.PersonalStamm;
using Dralelin.WL.Taetigkeiten;
using Xunit;

namespace Tests.Dralelin;

public class DutyTests
{
    [Fact]
    public void ActivityReportSkipsDutiesWithoutOrders()
    {
        var bericht = new TaetigkeitsBericht
        {
            Dienste = [new Dienst { Id = 1, Auftraege = [] }, new Dienst { Id = 2, Auftraege = [] }],
            DurchgefuehrteAuftraege = [],
        };

        Assert.Equal(string.Empty, bericht.ToCsvString());
    }

    [Fact]
    public void DutyWithoutTerminalBindingIsFoundByItsCopyInASet()
    {
        var dienst = new WlDienst
        {
            DienstKey = new DienstKey { Datum = new DateTime(2026, 5, 10), AccountId = 7 },
            Account = new WlAccountOverview { AccountId = 7, FullName = "Anna Muster", Abteilung = new Abteilung { Id = 1, Bezeichnung = "Nord" } },
            Start = new DateTime(2026, 5, 10, 6, 0, 0),
            Auftraege = [],
            DurchgefuehrteTaetigkeiten = [],
        };

        Assert.Contains(dienst.DeepClone(), new HashSet<WlDienst> { dienst });
    }
}
