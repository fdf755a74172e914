/*
 * Tests of Dralelin module models: DeepClone copying nested objects and every field, entities
 * built from database rows keeping their tenant, the text handling of TimeSpan settings, the XML
 * round trip of document metadata, and set lookup of cloned WL records. Rows are IDataRecord
 * proxies made by Zeile, whose ZeilenProxy answers only GetColumnValue from a dictionary of column
 * values, so CreateEntity here can read nothing else.
 */
using System.Reflection;
using System.Xml.Serialization;
using Dralelin.Infrastructure;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.AccessControl;
using Dralelin.Modules.DokumentenArchiv;
using Dralelin.Modules.OfflineNachrichten;
using Dralelin.Modules.Perdis;
using Dralelin.Modules.Settings;
using Dralelin.Modules.WL.AusruestungsVerwaltung;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.Modules.WL.PersonalStamm;
using MessagePack;
using Xunit;

namespace Tests.Dralelin;

public class ModulesTests
{
    [Fact]
    public void MessageCloneHasItsOwnDocumentFileAndCounters()
    {
        var nachricht = new OfflineNachricht { Betreff = "Baustelle", AnzahlEmpfangen = 5, AnzahlBestaetigt = 3 };
        nachricht.DokumentFile = DokumentFile.CreateNew(fileName: "Plan", extension: ".pdf");

        var clone = nachricht.DeepClone();
        // Renaming the clone's document file leaves the original's name alone, so the clone has a
        // DokumentFile of its own.
        clone.DokumentFile.FileName = "Umleitung";

        Assert.Equal("Plan", nachricht.DokumentFile.FileName);
        // Confirmed over received: with 3 of 5, the text reads 3/5, and the clone carries both
        // counters.
        Assert.Equal("3/5", clone.BestaetigungsStatusFormatiert);
    }

    [Fact]
    public void TemplateCloneHasItsOwnDocumentFileAndSchedule()
    {
        var vorlage = new OfflineNachrichtTemplate { Betreff = "Baustelle", Zeitpunkt = new DateTime(2026, 5, 10, 6, 0, 0), Zeitraum = OfflineNachrichtenIntervall.Woechentlich };
        vorlage.DokumentFile = DokumentFile.CreateNew(fileName: "Plan", extension: ".pdf");

        var clone = vorlage.DeepClone();
        clone.DokumentFile.FileName = "Umleitung";

        Assert.Equal("Plan", vorlage.DokumentFile.FileName);
        // Time and interval are compared as one pair.
        Assert.Equal((vorlage.Zeitpunkt, vorlage.Zeitraum), (clone.Zeitpunkt, clone.Zeitraum));
    }

    [Fact]
    public void AccountCloneKeepsEveryField()
    {
        var account = new AccountOverviewModel
        {
            Id = 4, AccountName = "amuster", BuchungskreisId = 2, Kundennummer = 1234, Geburtsdatum = new DateTime(1990, 5, 1),
            Plz = "12345", Ort = "Musterstadt", ExterneReferenzNummer = "X-1", AktiveVertragsNummer = "V-9",
            AccountErzeugungsDatum = new DateTime(2026, 1, 2), IsReadOnly = true, UIIdentifier = Guid.NewGuid(),
            UniqueIdentifier = new MandantenSeparatedAccountIdentifier { AccountName = "amuster", MandantId = 1 },
        };

        // Compares the MessagePack bytes of original and clone, so any serialized member the clone
        // lost or changed fails the test.
        Assert.Equal(MessagePackSerializer.Serialize(account), MessagePackSerializer.Serialize(account.DeepClone()));
    }

    [Fact]
    public void CatchmentColourRowKeepsItsTenant()
    {
        // Same radius and colour as the next row; only the tenant column differs.
        var zeile = Zeile(new() { ["Mandant_Id"] = 3, ["RadiusInMeter"] = 500, ["Farbe"] = "#FF0000" });
        var andererMandant = Zeile(new() { ["Mandant_Id"] = 4, ["RadiusInMeter"] = 500, ["Farbe"] = "#FF0000" });

        // CreateEntity is an instance method, so a blank entity serves as the factory.
        var farbe = (FarbeEinzugsgebiet)new FarbeEinzugsgebiet().CreateEntity(zeile);

        Assert.Equal(3, farbe.MandantId);
        // Rows that differ only in tenant give entities whose ids differ, so the tenant is part of
        // the identity.
        Assert.False(farbe.HasEqualId(new FarbeEinzugsgebiet().CreateEntity(andererMandant) as FarbeEinzugsgebiet));
        // FarbeEreignis takes its tenant from Mandant_Id in the same way.
        Assert.Equal(3, ((FarbeEreignis)new FarbeEreignis().CreateEntity(Zeile(new() { ["Mandant_Id"] = 3, ["EreignisTyp"] = "W", ["Farbe"] = "#FF0000" }))).MandantId);
    }

    [Fact]
    public void TimeSpanSettingTakesAValueBelowOneDayAndOneOfTenDaysOrMoreAndRejectsMalformedText()
    {
        var setting = new DralelinSetting { Typ = "TimeSpan" };

        // A value under one day is written as hh:mm:ss.
        setting.Value = "02:03:04";

        Assert.Equal("02:03:04", setting.Value);
        // Twelve days, two hours, three minutes and four seconds in the d.hh:mm:ss form come back
        // unchanged.
        setting.Value = "12.02:03:04";
        Assert.Equal("12.02:03:04", setting.Value);
        // Text that is not a time span makes the setter throw FormatException.
        Assert.Throws<FormatException>(() => setting.Value = "zwei Stunden");
    }

    [Fact]
    public void DocumentMetaDataWithVariablesRoundTripsThroughXml()
    {
        var serializer = new XmlSerializer(typeof(DokumentMetaData));
        var writer = new StringWriter();
        // One variable, with a key, a value and a type name.
        serializer.Serialize(writer, new DokumentMetaData([new DokumentMetaDataVariable("Kundennummer", "1234", "int")]));

        var gelesen = (DokumentMetaData)serializer.Deserialize(new StringReader(writer.ToString()))!;

        // All three parts of the variable survive serialization and deserialization.
        Assert.Equal(("Kundennummer", "1234", "int"), (gelesen.VariablenWerte[0].Key, gelesen.VariablenWerte[0].Value, gelesen.VariablenWerte[0].Type));
    }

    [Fact]
    public void EquipmentRecordingWithItemIsFoundByItsCopyInASet()
    {
        var erfassung = new AusruestungsItemErfassung
        {
            ItemErfassungId = Guid.NewGuid(),
            DienstKey = new DienstKey { Datum = new DateTime(2026, 5, 10), AccountId = 7 },
            AusruestungsItemId = 5,
            AusruestungsItem = new AusruestungsItem { Id = 5, Seriennummer = "SN-5", GeraeteCode = "42", Oertlichkeit = new AusruestungsItemOertlichkeit { Id = 1, Plz = "12345" } },
            ErfassungZeitpunkt = new DateTime(2026, 5, 10, 6, 5, 0),
            SerialNumber = "SN-5",
        };

        // The clone of a recording with its item, location and serial number is found in the set.
        Assert.Contains(erfassung.DeepClone(), new HashSet<AusruestungsItemErfassung> { erfassung });
    }

    [Fact]
    public void SignedOnAndOffDutyIsFoundByItsCopyInASet()
    {
        var dienstKey = new DienstKey { Datum = new DateTime(2026, 5, 10), AccountId = 7 };
        var dienst = new WlDienst
        {
            DienstKey = dienstKey,
            Account = new WlAccountOverview { AccountId = 7, FullName = "Anna Muster", Abteilung = new Abteilung { Id = 1, Bezeichnung = "Nord" } },
            Start = new DateTime(2026, 5, 10, 6, 0, 0),
            DienstAnmeldung = new DienstAnmeldung { DienstKey = dienstKey, AnmeldeZeitpunkt = new DateTime(2026, 5, 10, 6, 2, 0), AnmeledeStandortTagId = "N1" },
            DienstAbmeldung = new DienstAbmeldung { DienstKey = dienstKey, AbmeldeZeitpunkt = new DateTime(2026, 5, 10, 14, 0, 0) },
        };

        // The same DienstKey instance is used by the duty, the sign-on and the sign-off; the clone
        // carrying both records is still found in the set.
        Assert.Contains(dienst.DeepClone(), new HashSet<WlDienst> { dienst });
    }

    private static IDataRecord Zeile(Dictionary<string, object> spalten)
    {
        // Creates a proxy that implements IDataRecord; it is an instance of a type derived from
        // ZeilenProxy, hence the cast through object to set its columns.
        var zeile = DispatchProxy.Create<IDataRecord, ZeilenProxy>();
        ((ZeilenProxy)(object)zeile).Spalten = spalten;
        return zeile;
    }

    /// <summary>
    /// Not sealed, and with a parameterless constructor, as DispatchProxy.Create requires of its
    /// proxy type.
    /// </summary>
    public class ZeilenProxy : DispatchProxy
    {
        /// <summary>
        /// Column name to value; this is all the data the proxy has.
        /// </summary>
        public Dictionary<string, object> Spalten { get; set; } = [];

        /// <summary>
        /// A missing column yields null; any member other than GetColumnValue throws
        /// NotSupportedException.
        /// </summary>
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            targetMethod!.Name == nameof(IDataRecord.GetColumnValue) ? Spalten.GetValueOrDefault((string)args![0]!) : throw new NotSupportedException();
    }
}
