/*
 * Unit tests pin down two behaviours of the tariff types: product lookup in a set ignores
 * KaProduktNummer, and DeepClone of tariff types and versions carries every property over,
 * including the external and organisation fields.
 */
using Dralelin.Modules.Tarif;
using Dralelin.Modules.VertriebsSystem;
using Xunit;
using Version = Dralelin.Modules.Tarif.Version;

namespace Tests.Dralelin;

public class TariffTests
{
    [Fact]
    public void ProductsDifferingOnlyInKaProductNumberAreFoundInASet()
    {
        var produkt = new ProduktInfo { ProduktId = 12, Code = "MK", Description = "Monatskarte", KaProduktNummer = 100, PreisTeil1InCent = 5100 };
        var gleichesProdukt = new ProduktInfo { ProduktId = 12, Code = "MK", Description = "Monatskarte", KaProduktNummer = 200, PreisTeil1InCent = 5100 };

        // The lookup only succeeds if ProduktInfo's equality and hash code both leave
        // KaProduktNummer out, since the two objects share every other value.
        Assert.Contains(gleichesProdukt, new HashSet<ProduktInfo> { produkt });
    }

    [Fact]
    public void TariffTypeCopyKeepsExternAndOrganisationFields()
    {
        var tarifart = new Tarifart
        {
            TarifartId = 2,
            Bezeichnung = "Verbund",
            Extern = true,
            PvOrgId = 11,
            PvKeyVersion = 1,
            ErfOrgId = 12,
            ErfKeyVersion = 2,
            BundesweiteErfOrgId = 13,
            BundesweiteErfKeyVersion = 3,
        };

        // With strict: true the comparison fails on any property missing from either side, so a
        // clone that drops Extern or an org or key field fails.
        Assert.Equivalent(tarifart, tarifart.DeepClone(), strict: true);
    }

    [Fact]
    public void TariffVersionCopyKeepsExternalReference()
    {
        var version = new Version { VersionId = 4, TarifartId = 2, VersionNr = 1, GueltigAb = new DateTime(2026, 1, 1), ExterneReferenzVersion = "EXT-2026" };

        Assert.Equivalent(version, version.DeepClone(), strict: true);
    }
}
