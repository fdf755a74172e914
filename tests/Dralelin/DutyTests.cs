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
}
