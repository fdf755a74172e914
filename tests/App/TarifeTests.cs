/*
 * Tests the tariff module's shared cart queue and its tariff-database queries. The cart test
 * counts ItemCountChanged raises across adds, a remove and a clear. The database test writes a
 * small SQLite file holding three versions of the same rows. It then reads that file through
 * TarifdatenRepository and TextRepository, with TerminalPaths pointed at the folder.
 */
using Microsoft.Data.Sqlite;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Module.Tarife.Services;
using Prinevik.Mobile.Paths;
using Xunit;

namespace Tests.App;

public class TarifeTests
{
    [Fact]
    public void CartQueueSharesItemsAndReportsEveryChange()
    {
        // WarenkorbQueue is static and shared, so it is emptied before the handler is attached.
        // Otherwise leftover items would change both Items and the change count.
        WarenkorbQueue.Clear();
        var changes = 0;
        EventHandler count = (_, _) => changes++;
        WarenkorbQueue.ItemCountChanged += count;
        var einzel = new WarenkorbCheckoutItem { Produktname = "Einzelfahrt", PreisInCent = 300 };
        var tag = new WarenkorbCheckoutItem { Produktname = "Tageskarte", PreisInCent = 800 };

        WarenkorbQueue.AddItem(einzel);
        WarenkorbQueue.AddItem(tag);
        WarenkorbQueue.RemoveItem(einzel);
        Assert.Equal(new[] { tag }, WarenkorbQueue.Items);

        WarenkorbQueue.Clear();
        WarenkorbQueue.ItemCountChanged -= count;
        Assert.Equal(0, WarenkorbQueue.ItemCount);
        // The count is four: the two adds, the remove and the final Clear each report once. The
        // first Clear ran before the handler was attached.
        Assert.Equal(4, changes);
    }

    [Fact]
    public void ProductQueryReadsTheNewestValidVersionOfTheTariffDatabase()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        // The connection sits in its own block so the file is written and closed before the
        // repositories open it.
        using (var db = new SqliteConnection($"Data Source={Path.Combine(folder, "TMTarifdaten.DB3")}"))
        {
            db.Open();
            using var cmd = db.CreateCommand();
            // the tables and columns the app reads; versions 3 and 5 are valid, 7 is not yet
            cmd.CommandText = """
                CREATE TABLE TM_Version (Version_Id INTEGER, Tarifart_Id INTEGER, GueltigAb TEXT);
                CREATE TABLE TM_Produktgruppe (Produktgruppe_Id INTEGER, Version_Id INTEGER, Bezeichnung TEXT);
                CREATE TABLE TM_Produktart (Produktart_Id INTEGER, Version_Id INTEGER, Produktgruppe_Id INTEGER, Bezeichnung TEXT);
                CREATE TABLE TM_Produkttyp (Produkttyp_Id INTEGER, Version_Id INTEGER, Abo INTEGER);
                CREATE TABLE TM_Produkt (Produkt_Id INTEGER, Version_Id INTEGER, Produktart_Id INTEGER, Produkttyp_Id INTEGER, Bezeichnung TEXT,
                    Preisstufe TEXT, BezeichnungVertriebKey INTEGER, GueltigkeitsDauerMinuten INTEGER, MitnahmeRegeln TEXT, MobileVerkauf INTEGER);
                CREATE TABLE TM_Mwst (Mwst_Id INTEGER, Version_Id INTEGER, Prozent INTEGER);
                CREATE TABLE TM_Preis (Produkt_Id INTEGER, Version_Id INTEGER, PreisHauptzeitTeil1 INTEGER, MwstTeil1_Id INTEGER);
                CREATE TABLE TXT_Text (TextKey INTEGER, TableReference TEXT, Deutsch TEXT, Englisch TEXT);
                INSERT INTO TM_Version VALUES (3, 1, '2020-01-01 00:00:00'), (5, 1, '2024-01-01 00:00:00'), (7, 1, '2999-01-01 00:00:00');
                INSERT INTO TM_Produktgruppe VALUES (1, 3, 'Bartarif'), (1, 5, 'Bartarif'), (1, 7, 'Bartarif');
                INSERT INTO TM_Produktart VALUES (10, 3, 1, 'Einzelfahrt'), (10, 5, 1, 'Einzelfahrt'), (10, 7, 1, 'Einzelfahrt');
                INSERT INTO TM_Produkttyp VALUES (1, 3, 0), (1, 5, 0), (1, 7, 0);
                INSERT INTO TM_Mwst VALUES (1, 3, 19), (1, 5, 19), (1, 7, 19);
                INSERT INTO TM_Produkt VALUES (100, 3, 10, 1, 'Einzelfahrt A', 'A', 0, 90, NULL, 1),
                    (100, 5, 10, 1, 'Einzelfahrt A', 'A', 42, 90, 'Ein Hund frei', 1), (101, 5, 10, 1, 'Einzelfahrt B', 'B', 0, 120, NULL, 1),
                    (102, 5, 10, 1, 'Einzelfahrt K', 'K', 0, 60, NULL, 0), (100, 7, 10, 1, 'Einzelfahrt A', 'A', 0, 90, NULL, 1);
                INSERT INTO TM_Preis VALUES (100, 3, 250, 1), (100, 5, 300, 1), (101, 5, 450, 1), (102, 5, 200, 1), (100, 7, 350, 1);
                INSERT INTO TXT_Text VALUES (42, 'TM_Produkt', 'Gilt 90 Minuten in Preisstufe A.', 'Valid for 90 minutes.');
                """;
            cmd.ExecuteNonQuery();
        }
        var paths = new TerminalPaths(folder);

        // Version 5 is the newest version whose GueltigAb is not in the future. Version 7 has a
        // far-future GueltigAb, and version 3 is older. Only product 100 has Preisstufe A in
        // version 5, so the 250 and 350 prices of the other versions must not appear.
        var produkt = Assert.Single(new TarifdatenRepository(paths).GetProducts(DateTime.Now, "A"));
        // Each value comes from a table joined on Version_Id 5. TarifartId 1 comes from
        // TM_Version, 300 from TM_Preis and 19 from TM_Mwst. The two names come from TM_Produktart
        // and TM_Produktgruppe, and IsAbo is false because Abo is 0 in TM_Produkttyp.
        Assert.Equal((100, 5, 1, "Einzelfahrt A", "Einzelfahrt", "Bartarif", 300, 19, 90, "Ein Hund frei", false),
            (produkt.Id, produkt.VersionId, produkt.TarifartId, produkt.Bezeichnung, produkt.ProduktArtBezeichnung, produkt.ProduktGruppeBezeichnung,
             produkt.PreisInCent, produkt.MwstProzent, produkt.GueltigkeitsDauerMinuten, produkt.MitnahmeRegeln, produkt.IsAbo));
        // Without a Preisstufe filter, version 5 yields A and B. The only row left out is product
        // 102, the one with MobileVerkauf 0.
        Assert.Equal(new[] { "A", "B" }, new TarifdatenRepository(paths).GetProducts(DateTime.Now, null).Select(p => p.Preisstufe).Order());
        // BezeichnungVertriebKey 42 of the chosen row keys into TXT_Text, and the German column is
        // returned.
        Assert.Equal("Gilt 90 Minuten in Preisstufe A.", new TextRepository(paths).GetTextFromKey(produkt.BezeichnungVertriebKey));
    }
}
