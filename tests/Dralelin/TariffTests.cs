using Dralelin.Modules.VertriebsSystem;
using Xunit;

namespace Tests.Dralelin;

public class TariffTests
{
    [Fact]
    public void ProductsDifferingOnlyInKaProductNumberAreFoundInASet()
    {
        var produkt = new ProduktInfo { ProduktId = 12, Code = "MK", Description = "Monatskarte", KaProduktNummer = 100, PreisTeil1InCent = 5100 };
        var gleichesProdukt = new ProduktInfo { ProduktId = 12, Code = "MK", Description = "Monatskarte", KaProduktNummer = 200, PreisTeil1InCent = 5100 };

        Assert.Contains(gleichesProdukt, new HashSet<ProduktInfo> { produkt });
    }
}
