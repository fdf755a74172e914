/*
 * Tests equality, hashing and derived state of the WL duty-plan domain types, mostly by comparing
 * an object with its DeepClone or by looking a clone up in a HashSet, which needs Equals and
 * GetHashCode to agree. NewActivity gives each activity a fresh Guid, while NewInspection always
 * uses the same one, so two inspections built separately share their id.
 */
using Dralelin.Modules.AccessControl;
using Dralelin.Modules.Perdis;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.Modules.WL.PersonalStamm;
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Kontrolle;
using Dralelin.WL.Taetigkeiten;
using Xunit;

namespace Tests.Dralelin;

public class DutyTests
{
    [Fact]
    public void ActivityReportSkipsDutiesWithoutOrders()
    {
        // Two duties with empty order lists, and no executed orders.
        var bericht = new TaetigkeitsBericht
        {
            Dienste = [new Dienst { Id = 1, Auftraege = [] }, new Dienst { Id = 2, Auftraege = [] }],
            DurchgefuehrteAuftraege = [],
        };

        // The result is an empty string, without even a header line.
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

        // The duty has no terminal set, and its clone still hashes and compares equal.
        Assert.Contains(dienst.DeepClone(), new HashSet<WlDienst> { dienst });
    }

    [Fact]
    public void ExecutedActivityEqualsItsCopy()
    {
        var taetigkeit = NewActivity();
        // The comparison here covers an activity that carries an order status.
        taetigkeit.AuftragStatus = new AuftragStatus { AuftragId = 11, AuftragAngesehen = true };

        Assert.Equal(taetigkeit, taetigkeit.DeepClone());
    }

    [Fact]
    public void StartedAndStoppedActivityIsFinished()
    {
        var taetigkeit = NewActivity();
        taetigkeit.EndZeit = new DateTime(2026, 5, 10, 9, 0, 0);

        // A start time plus an end time makes the status Beendet.
        Assert.Equal(TaetigkeitenStatus.Beendet, taetigkeit.Status);
    }

    [Fact]
    public void ActivitiesWhoseCommentsDifferOnlyInCaseAreFoundInASet()
    {
        var taetigkeit = NewActivity();
        taetigkeit.StandardKommentar = "Alles in Ordnung";
        var kopie = taetigkeit.DeepClone();
        kopie.StandardKommentar = "ALLES IN ORDNUNG";

        // The clone is found although its comment differs in case, so that difference affects
        // neither hash nor equality.
        Assert.Contains(kopie, new HashSet<DurchgefuehrteTaetigkeit> { taetigkeit });
    }

    [Fact]
    public void CourseStopsAtDifferentPlacesDifferAsStops()
    {
        // Declared as the base type, so Equals is called virtually; the two stops differ only in
        // latitude.
        WlHaltestelle nord = new WlVerlaufHaltestelle { HaltestellenId = 5, Bezeichnung = "Markt", Latitude = 48.21, Longitude = 16.37 };
        WlHaltestelle sued = new WlVerlaufHaltestelle { HaltestellenId = 5, Bezeichnung = "Markt", Latitude = 48.19, Longitude = 16.37 };

        // Same stop id and name at a different position: not equal.
        Assert.False(nord.Equals(sued));
    }

    [Fact]
    public void InspectionsEndingAtDifferentStopsAreFoundInASet()
    {
        var kontrolle = NewInspection();
        var gleicheKontrolle = NewInspection();
        // Only the first inspection gets an end place.
        kontrolle.EndeOrt = new WlHaltestellenStandort { HaltestellenId = 9, LinienId = 2, Richtung = WLRichtung.Hinfahrt, RBLNummer = 40 };

        // The inspection without an end place is still found, so EndeOrt affects neither hash nor
        // equality.
        Assert.Contains(gleicheKontrolle, new HashSet<DurchgefuehrteKontrolleTaetigkeit> { kontrolle });
    }

    [Fact]
    public void InspectionEqualsItsCopy()
    {
        var kontrolle = NewInspection();

        Assert.Equal(kontrolle, kontrolle.DeepClone());
    }

    private static DurchgefuehrteTaetigkeit NewActivity() => new()
    {
        DurchgefuehrteTaetigkeitId = Guid.NewGuid(),
        AccountId = 7,
        StartZeit = new DateTime(2026, 5, 10, 8, 0, 0),
        Taetigkeit = new Taetigkeit { Id = 3, VersionId = 2, Bezeichnung = "Kontrolle", Aufgaben = [] },
    };

    private static DurchgefuehrteKontrolleTaetigkeit NewInspection() => new()
    {
        DurchgefuehrteTaetigkeitId = new Guid("6f1c2d9a-3b4e-4f50-8a61-7c8d9e0f1a2b"),
        AccountId = 7,
        StartZeit = new DateTime(2026, 5, 10, 8, 0, 0),
        Taetigkeit = new Taetigkeit { Id = 3, VersionId = 2, Bezeichnung = "Kontrolle", Aufgaben = [] },
        KontrollArt = KontrollArt.Standard,
        StartOrt = new WlHaltestellenStandort { HaltestellenId = 4, LinienId = 2, Richtung = WLRichtung.Hinfahrt, RBLNummer = 31 },
        Wagennummer = 812,
    };
}
