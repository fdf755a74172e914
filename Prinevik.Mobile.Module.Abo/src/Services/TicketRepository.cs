/*
 * Stores subscription data in a local SQLite file as a four-level hierarchy: customers own
 * contracts, and each contract owns an optional payment and any number of tickets. The constructor
 * creates the tables and switches on foreign keys, so an instance is usable only after that DDL
 * has run. Writes walk the object graph top-down inside one transaction, clearing each temporary
 * Id and passing the parent key down to every child insert. Reads rebuild the same graph with one
 * query per customer list, contract list, payment and ticket list. Deletions either rely on the
 * cascading foreign keys or clear each table child-first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dralelin.Modules.VertriebsSystem;
using Briraria.Collections;
using Briraria.Diagnostics;
using Briraria.Sqlite.Infrastructure;
using Microsoft.Data.Sqlite;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Abo.Services;

/// <summary>
/// Derives from BetriebRepository, which receives the database file name and supplies the inherited
/// repo helper, CreateSqlParameter, PrepareInsert and the SQLite date and decimal converters used
/// throughout.
/// </summary>
public sealed class TicketRepository : BetriebRepository
{
    /// <summary>
    /// File name handed to the base constructor and repeated in the error log, so both always name
    /// the same database file.
    /// </summary>
    const string AboDBFilename = "Tickets.db3";

    /// <summary>
    /// One logger shared by all instances; it is used only to report a failed schema creation.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketRepository));

    /// <summary>
    /// Construction runs CreateDatabase immediately, so a schema failure surfaces as an exception
    /// from this constructor and no instance is returned.
    /// </summary>
    public TicketRepository(TransNummerRepository transNummerRepository, Briraria.ITerminalPaths paths) : base(TicketRepository.AboDBFilename, transNummerRepository, paths)
    {
        CreateDatabase();
    }

    /// <summary>
    /// Creates all four tables in one script, with 36-character varchar keys and a cascading
    /// foreign key from each child table to its parent. AboPayment names AboVertrag in its foreign
    /// key before that table is created, which SQLite accepts because foreign-key targets are
    /// resolved when constraints are checked, not when a table is declared.
    /// </summary>
    private void CreateDatabase()
    {
        try
        {
            // Dates and the VAT rate are declared as datetime and text, and the read methods parse
            // them back from strings. Booleans are read back as integers. Any change of column
            // type must be matched in the Get methods.
            var sql = @"CREATE TABLE [AboKunde] (
                        [AboKunde_Id] varchar(36) NOT NULL PRIMARY KEY, 
                        [KundenNummer] int, 
                        [MandantId] int NOT NULL, 
                        [BuchungsKreisId] int NOT NULL, 
                        [Vorname] nvarchar(254), 
                        [Nachname] nvarchar(254), 
                        [Geburtsdatum] datetime, 
                        [FirmenName] nvarchar(254),
                        [LoginName] nvarchar(254),
                        [Strasse] nvarchar(254),
                        [HausNummer] nvarchar(254),
                        [HausNummerZusatz] nvarchar(254),
                        [Postleitzahl] nvarchar(254),
                        [Ort] nvarchar(254)
                    );

                    CREATE TABLE [AboPayment] (
                        [Payment_Id] varchar(254) NOT NULL,
                        [Vertrag_Id] varchar(36) NOT NULL,
                        [PaymentMethodType] int NOT NULL,
                        [Identification] varchar(254),
                        [IsIdentificationSet] bool,
                        FOREIGN KEY ([Vertrag_Id])
                            REFERENCES [AboVertrag] ([AboVertrag_Id])
                            ON UPDATE NO ACTION ON DELETE CASCADE
                    );

                    CREATE TABLE [AboVertrag] (
                        [AboVertrag_Id] varchar(36) NOT NULL PRIMARY KEY, 
                        [AboKunde_Id] varchar(254) NOT NULL,
                        [VertragsTyp] int NOT NULL, 
                        [VertragArtLangText] nvarchar(254), 
                        [GueltigAb] datetime NOT NULL, 
                        [KuendigungsDatum] datetime, 
                        [KuendigungsGrundLangText] nvarchar(254),
                        [ProduktBezeichnung] nvarchar(254),
                        [ProduktId] int,
                        [ZahlungsmittelGruppe] nvarchar(254),
                        [HasVertragsDetails] bool,
                        FOREIGN KEY ([AboKunde_Id])
                            REFERENCES [AboKunde] ([AboKunde_Id])
                            ON UPDATE NO ACTION ON DELETE CASCADE
                    );

                    CREATE TABLE [AboTicket] (
                        [AboTicket_Id] varchar(36) NOT NULL PRIMARY KEY, 
                        [AboVertrag_Id] varchar(36) NOT NULL,
                        [GekauftAm] datetime,
                        [Vorname] varchar(254),
                        [Nachname] varchar(254),
                        [Geburtsdatum] datetime,
                        [BerGueltigkeitsBeginn] datetime NOT NULL, 
                        [BerGueltigkeitsEnde] datetime NOT NULL, 
                        [BerOrgLangText] nvarchar(254),
                        [Berechtigungsnummer] nvarchar(254),
                        [BarcodeContentHex] varchar(254), 
                        [BarcodeImagePngBase64] blob,
                        [Vertragsnummer] int,
                        [ProduktBezeichnung] nvarchar(254),
                        [ProduktGruppeBezeichnung] nvarchar(254),
                        [ProduktArtBezeichnung] nvarchar(254),
                        [ProduktHinweisText] nvarchar(254),
                        [PreisStufeBeschreibung] nvarchar(254),
                        [PreisStufe] nvarchar(254),
                        [StartTarifgebiet] nvarchar(254),
                        [ZielTarifgebiet] nvarchar(254),
                        [StartTarifgebietName] nvarchar(254),
                        [ZielTarifgebietName] nvarchar(254),
                        [ProduktPersoenlich] bool, 
                        [PreisInEuroCent] int, 
                        [MwstInProzent] text, 
                        [RelationLangText] nvarchar(254), 
                        [Mitnahmeregeln] nvarchar(254), 
                        FOREIGN KEY ([AboVertrag_Id])
                            REFERENCES [AboVertrag] ([AboVertrag_Id])
                            ON UPDATE NO ACTION ON DELETE CASCADE
                    );";

            repo.CreateDatabaseAndExecute(sql);
            // SQLite enforces REFERENCES and ON DELETE CASCADE only on a connection where
            // foreign_keys is on. The single-customer deletes depend on that cascade to remove
            // contracts, payments and tickets.
            repo.ExecuteNonQuery("PRAGMA foreign_keys=on;");
        }
        catch (Exception ex)
        {
            // The error is logged and then rethrown unchanged, so the constructor still fails.
            Log.Error($"Fehler beim erstellen der Datenbank {AboDBFilename}.", ex);
            throw;
        }
    }

    /// <summary>
    /// Stores the rows under the account's login name. The account must not be null, and aboDaten
    /// is checked by the overload this delegates to.
    /// </summary>
    public void Insert(IList<AboDaten> aboDaten, Prinevik.Mobile.Models.Account account)
    {
        #region EC
        Assert.NotNull(account, nameof(account));
        #endregion EC

        this.Insert(aboDaten, account.LoginName);
    }

    /// <summary>
    /// Writes every customer with its contracts, payments and tickets in one transaction and tags
    /// each customer row with loginName. That column is the key later used by GetAboDaten(string)
    /// and DeleteAboKunde(string). No existing row is deleted or updated here.
    /// </summary>
    public void Insert(IList<AboDaten> aboDaten, string loginName)
    {
        #region EC
        Assert.NotNull(aboDaten, nameof(aboDaten));
        #endregion EC

        // repo.Begin() opens a scope around the transaction, and both are disposed in reverse
        // order when the block ends.
        using (repo.Begin())
        using (var transaction = repo.BeginTransaction())
        {
            // An empty list commits an empty transaction. Every element must carry a non-null
            // AboKunde.
            foreach (var daten in aboDaten)
            {
                #region EC
                Assert.NotNull(daten.AboKunde, nameof(daten.AboKunde));
                #endregion EC

                InsertAboKunde(daten.AboKunde, loginName, transaction);
            }

            // Commit runs only after every insert has returned. If one throws, the transaction is
            // disposed without Commit, so nothing of this batch is committed.
            transaction.Commit();
        }
    }

    /// <summary>
    /// Inserts one customer row and then each of its contracts, passing the customer Id down as
    /// their foreign key. The Id-clearing step mutates the caller's object, so afterwards
    /// aboKunde.Id holds whatever is set from here on rather than the value it came in with.
    /// </summary>
    void InsertAboKunde(AboKunde aboKunde, string loginName, IDbTransaction transaction)
    {
        #region Id entfernen
        // Der Abo-Kunde enthält eine Ticket-Id. Die ist aber temporär
        // (Achtung: Falls die ID doch mal auf der Oberfläche angezeigt wird, muss der erste Schritt refaktorisiert werden.
        if (aboKunde.Id != null)
        {
            aboKunde.Id = null;
        }
        #endregion Id entfernen

        #region EC
        Assert.NotNull(aboKunde, nameof(aboKunde));
        Assert.That(aboKunde.Id == null, "Id must be null");
        #endregion EC

        // PrepareInsert runs after the Id is cleared and before the parameters are built. The key
        // parameter and the Id handed to the contracts are both read from aboKunde after this
        // call.
        PrepareInsert(aboKunde);

        // Column and parameter lists are matched by name. Adding a column therefore means changing
        // the CREATE script, both lists and the parameter set. LoginName comes from the argument,
        // not from the customer object.
        repo.ExecuteNonQueryWithTransaction(
            @"INSERT INTO [AboKunde]
                    ([AboKunde_Id]
                    ,[KundenNummer]
                    ,[MandantId]
                    ,[BuchungsKreisId]
                    ,[Vorname]
                    ,[Nachname]
                    ,[Geburtsdatum]
                    ,[FirmenName]
                    ,[LoginName]
                    ,[Strasse]
                    ,[HausNummer]
                    ,[HausNummerZusatz]
                    ,[Postleitzahl]
                    ,[Ort])
                VALUES
                    (@aboKunde_Id
                    ,@kundenNummer
                    ,@mandantId
                    ,@buchungsKreisId
                    ,@vorname
                    ,@nachname
                    ,@geburtsdatum
                    ,@firmenName
                    ,@loginName
                    ,@strasse
                    ,@hausNummer
                    ,@hausNummerZusatz
                    ,@postleitzahl
                    ,@ort)",
            transaction,
            CreateSqlParameter("aboKunde_Id", aboKunde.Id),
            CreateSqlParameter("kundenNummer", aboKunde.KundenNummer),
            CreateSqlParameter("mandantId", aboKunde.MandantId),
            CreateSqlParameter("buchungsKreisId", aboKunde.BuchungsKreisId),
            CreateSqlParameter("vorname", aboKunde.Vorname),
            CreateSqlParameter("nachname", aboKunde.Nachname),
            CreateSqlParameter("geburtsdatum", aboKunde.GeburtsDatum),
            CreateSqlParameter("firmenName", aboKunde.FirmenName),
            CreateSqlParameter("loginName", loginName),
            CreateSqlParameter("strasse", aboKunde.Strasse),
            CreateSqlParameter("hausNummer", aboKunde.HausNummer),
            CreateSqlParameter("hausNummerZusatz", aboKunde.HausNummerZusatz),
            CreateSqlParameter("postleitzahl", aboKunde.Postleitzahl),
            CreateSqlParameter("ort", aboKunde.Ort));        

        // Contracts are inserted only after their parent row exists, which the foreign key from
        // AboVertrag to AboKunde requires while enforcement is on.
        foreach (var aboVertrag in aboKunde.Vertraege)
        {
            InsertAboVertrag(aboVertrag, aboKunde?.Id, transaction);
        }
    }

    /// <summary>
    /// Repeats the customer pattern one level down: clear the Id, run PrepareInsert, and write the
    /// row with aboKundeId as its foreign key. It then writes the payment and the tickets with this
    /// contract's Id.
    /// </summary>
    void InsertAboVertrag(AboVertrag aboVertrag, string aboKundeId, IDbTransaction transaction)
    {
        #region Id entfernen
        // Der Abo-Vertrag enthält eine Ticket-Id. Die ist aber temporär
        // (Achtung: Falls die ID doch mal auf der Oberfläche angezeigt wird, muss der erste Schritt refaktorisiert werden.
        if (aboVertrag.Id != null)
        {
            aboVertrag.Id = null;
        }
        #endregion Id entfernen

        #region EC
        Assert.That(aboVertrag.Id == null, "Id must be null");
        // A missing parent Id stops the insert before any row is written for this contract.
        Assert.NotNull(aboKundeId, nameof(aboKundeId));
        #endregion EC

        // As with the customer, the Id written below and handed to the payment and the tickets is
        // the one present after this call.
        PrepareInsert(aboVertrag);

        repo.ExecuteNonQueryWithTransaction(
            @"INSERT INTO [AboVertrag]
                    ([AboVertrag_Id]
                    ,[AboKunde_Id]
                    ,[VertragsTyp]
                    ,[VertragArtLangText]
                    ,[GueltigAb]
                    ,[KuendigungsDatum]
                    ,[KuendigungsGrundLangText]
                    ,[ProduktBezeichnung]
                    ,[ProduktId]
                    ,[ZahlungsmittelGruppe]
                    ,[HasVertragsDetails])
                VALUES
                    (@aboVertrag_Id
                    ,@aboKunde_Id
                    ,@vertragsTyp
                    ,@vertragArtLangText
                    ,@gueltigAb
                    ,@kuendigungsDatum
                    ,@kuendigungsGrundLangText
                    ,@produktBezeichnung
                    ,@produktId
                    ,@zahlungsmittelGruppe
                    ,@hasVertragsDetails)",
            transaction,
            CreateSqlParameter("aboVertrag_Id", aboVertrag.Id),
            CreateSqlParameter("aboKunde_Id", aboKundeId),
            CreateSqlParameter("vertragsTyp", aboVertrag.VertragsTyp),
            CreateSqlParameter("vertragArtLangText", aboVertrag.VertragArtLangText),
            CreateSqlParameter("gueltigAb", aboVertrag.GueltigAb),
            CreateSqlParameter("kuendigungsDatum", aboVertrag.KuendigungsDatum),
            CreateSqlParameter("kuendigungsGrundLangText", aboVertrag.KuendigungsGrundLangText),
            CreateSqlParameter("produktBezeichnung", aboVertrag.ProduktBezeichnung),
            CreateSqlParameter("produktId", aboVertrag.ProduktId),
            CreateSqlParameter("zahlungsmittelGruppe", aboVertrag.ZahlungsmittelGruppe),
            CreateSqlParameter("hasVertragsDetails", aboVertrag.HasVertragsDetails));

        // Payment is optional. A contract without one gets no AboPayment row, and GetAboVertraege
        // then leaves its Payment untouched.
        if (aboVertrag.Payment != null)
        {
            InsertPayment(aboVertrag.Payment, aboVertrag?.Id, transaction);
        }
        // Each ticket references this contract. A contract with no tickets writes nothing here.
        foreach (var aboTicket in aboVertrag.Tickets)
        {
            InsertAboTicket(aboTicket, aboVertrag?.Id, transaction);
        }
    }

    /// <summary>
    /// Unlike the other inserts, the payment keeps its own Id: it is neither cleared nor passed to
    /// PrepareInsert. Payment_Id is not a primary key, so the schema lets the same Id appear on
    /// several contracts.
    /// </summary>
    void InsertPayment(Payment payment, string aboVertragId, IDbTransaction transaction)
    {
        #region EC
        Assert.NotNull(payment, nameof(payment));
        Assert.NotNull(aboVertragId, nameof(aboVertragId));
        #endregion EC

        // The enum is stored as its int value and cast back in GetPayment. Renumbering
        // PaymentMethodType members therefore changes the meaning of stored rows.
        repo.ExecuteNonQueryWithTransaction(
            @"INSERT INTO [AboPayment]
                    ([Payment_Id]
                    ,[Vertrag_Id]
                    ,[PaymentMethodType]
                    ,[Identification]
                    ,[IsIdentificationSet])
                VALUES
                    (@payment_Id
                    ,@vertrag_Id
                    ,@paymentMethodType
                    ,@identification
                    ,@isIdentificationSet)",
            transaction,
            CreateSqlParameter("payment_Id", payment.Id),
            CreateSqlParameter("vertrag_Id", aboVertragId),
            CreateSqlParameter("paymentMethodType", (int)payment.PaymentMethodTyp),
            CreateSqlParameter("identification", payment.Identification),
            CreateSqlParameter("isIdentificationSet", payment.IsIdentificationSet));
    }

    /// <summary>
    /// Third level of the write path. The ticket row copies holder names, validity window, barcode
    /// and price data, and links to its contract through aboVertragId.
    /// </summary>
    void InsertAboTicket(AboTicket aboTicket, string aboVertragId, IDbTransaction transaction)
    {
        #region Id entfernen
        // Das Ticket enthält eine Ticket-Id. Die ist aber temporär
        // (Achtung: Falls die ID doch mal auf der Oberfläche angezeigt wird, muss der erste Schritt refaktorisiert werden.
        if (aboTicket.Id != null)
        {
            aboTicket.Id = null;
        }
        #endregion Id entfernen

        #region EC
        Assert.That(aboTicket.Id == null, "Id must be null");
        Assert.NotNull(aboVertragId, nameof(aboVertragId));
        #endregion EC

        PrepareInsert(aboTicket);

        // BarcodeImagePngBase64 is a string bound to a blob column and read back as a string.
        // MwstInProzent goes into a text column and is parsed back with
        // GetNullableDecimalFromSqlite.
        repo.ExecuteNonQueryWithTransaction(
            @"INSERT INTO [AboTicket]
                    ([AboTicket_Id]
                    ,[AboVertrag_Id]
                    ,[GekauftAm]
                    ,[Vorname]
                    ,[Nachname]
                    ,[Geburtsdatum]
                    ,[BerGueltigkeitsBeginn]
                    ,[BerGueltigkeitsEnde]
                    ,[BerOrgLangText]
                    ,[Berechtigungsnummer]
                    ,[BarcodeContentHex]
                    ,[BarcodeImagePngBase64]
                    ,[Vertragsnummer]
                    ,[ProduktBezeichnung]
                    ,[ProduktGruppeBezeichnung]
                    ,[ProduktArtBezeichnung]
                    ,[ProduktHinweisText]
                    ,[PreisStufeBeschreibung]
                    ,[PreisStufe]
                    ,[StartTarifgebiet]
                    ,[ZielTarifgebiet]
                    ,[StartTarifgebietName]
                    ,[ZielTarifgebietName]
                    ,[ProduktPersoenlich]
                    ,[PreisInEuroCent]
                    ,[MwstInProzent]
                    ,[RelationLangText]
                    ,[Mitnahmeregeln])
                VALUES
                    (@aboTicket_Id
                    ,@aboVertrag_Id
                    ,@gekauftAm
                    ,@vorname
                    ,@nachname
                    ,@geburtsdatum
                    ,@berGueltigkeitsBeginn
                    ,@berGueltigkeitsEnde
                    ,@berOrgLangText
                    ,@berechtigungsnummer
                    ,@barcodeContentHex
                    ,@barcodeImagePngBase64
                    ,@vertragsnummer
                    ,@produktBezeichnung
                    ,@produktGruppeBezeichnung
                    ,@produktArtBezeichnung
                    ,@produktHinweisText
                    ,@preisStufeBeschreibung
                    ,@preisStufe
                    ,@startTarifgebiet
                    ,@zielTarifgebiet
                    ,@startTarifgebietName
                    ,@zielTarifgebietName
                    ,@produktPersoenlich
                    ,@preisInEuroCent
                    ,@mwstInProzent
                    ,@relationLangText
                    ,@mitnahmeregeln)",
            transaction,
            CreateSqlParameter("aboTicket_Id", aboTicket.Id),
            CreateSqlParameter("aboVertrag_Id", aboVertragId),
            CreateSqlParameter("gekauftAm", aboTicket.GekauftAm),
            CreateSqlParameter("vorname", aboTicket.Vorname),
            CreateSqlParameter("nachname", aboTicket.Nachname),
            CreateSqlParameter("geburtsdatum", aboTicket.GeburtsDatum),
            CreateSqlParameter("berGueltigkeitsBeginn", aboTicket.BerGueltigkeitsBeginn),
            CreateSqlParameter("berGueltigkeitsEnde", aboTicket.BerGueltigkeitsEnde),
            CreateSqlParameter("berOrgLangText", aboTicket.BerOrgLangText),
            CreateSqlParameter("berechtigungsnummer", aboTicket.Berechtigungsnummer),
            CreateSqlParameter("barcodeContentHex", aboTicket.BarcodeContentHex),
            CreateSqlParameter("barcodeImagePngBase64", aboTicket.BarcodeImagePngBase64),
            CreateSqlParameter("vertragsnummer", aboTicket.Vertragsnummer),
            CreateSqlParameter("produktBezeichnung", aboTicket.ProduktBezeichnung),
            CreateSqlParameter("produktGruppeBezeichnung", aboTicket.ProduktGruppeBezeichnung),
            CreateSqlParameter("produktArtBezeichnung", aboTicket.ProduktArtBezeichnung),
            CreateSqlParameter("produktHinweisText", aboTicket.ProduktHinweisText),
            CreateSqlParameter("preisStufeBeschreibung", aboTicket.PreisStufeBeschreibung),
            CreateSqlParameter("preisStufe", aboTicket.Preisstufe),
            CreateSqlParameter("startTarifgebiet", aboTicket.StartTarifgebiet),
            CreateSqlParameter("zielTarifgebiet", aboTicket.ZielTarifgebiet),
            CreateSqlParameter("startTarifgebietName", aboTicket.StartTarifgebietName),
            CreateSqlParameter("zielTarifgebietName", aboTicket.ZielTarifgebietName),
            CreateSqlParameter("produktPersoenlich", aboTicket.ProduktPersoenlich),
            CreateSqlParameter("preisInEuroCent", aboTicket.PreisInEuroCent),
            CreateSqlParameter("mwstInProzent", aboTicket.MwstInProzent),
            CreateSqlParameter("relationLangText", aboTicket.RelationLangText),
            CreateSqlParameter("mitnahmeregeln", aboTicket.Mitnahmeregeln));
    }

    /// <summary>
    /// Looks up a single customer by the three-part key and wraps it. When no row matches, the
    /// result is still a non-null AboDaten whose AboKunde is null.
    /// </summary>
    public AboDaten GetAboDaten(int kundenNummer, int mandantId, int buchungsKreisId)
    {
        var result = new AboDaten
        {
            AboKunde = this.GetAboKunde(kundenNummer, mandantId, buchungsKreisId)
        };

        return result;
    }

    /// <summary>
    /// Returns one AboDaten per customer row stored under loginName, each with its full contract
    /// tree. No match gives an empty list, never null.
    /// </summary>
    public IList<AboDaten> GetAboDaten(string loginName)
    {
        #region EC
        // Null is rejected up front, because WHERE LoginName = NULL never matches any row.
        Assert.NotNull(loginName, nameof(loginName));
        #endregion EC

        var kunden = GetAboKunde(loginName);
        if (kunden.IsNullOrEmpty()) { return new List<AboDaten>(); }

        IList<AboDaten> result = new List<AboDaten> ();

        foreach (var aboKunde in kunden)
        {
            result.Add(new AboDaten
            {
                AboKunde = aboKunde
            });
        }
        return result;
    }

    /// <summary>
    /// Reads all customer rows for the login and then loads each one's contracts, so the query
    /// count grows with the data. For example, one customer with two contracts costs 1 + 1 + 2×2 =
    /// 6 queries.
    /// </summary>
    IList<AboKunde> GetAboKunde(string loginName)
    {
        const string sql = @"SELECT [AboKunde_Id]
	                            ,[KundenNummer]
	                            ,[MandantId]
	                            ,[BuchungsKreisId]
	                            ,[Vorname]
	                            ,[Nachname]
	                            ,[Geburtsdatum]
	                            ,[FirmenName]
                                ,[Strasse]
                                ,[HausNummer]
                                ,[HausNummerZusatz]
                                ,[Postleitzahl]
                                ,[Ort]
                            FROM [AboKunde]
                            WHERE [LoginName] = @loginName";

        // Fields are read by ordinal, so indices 0 to 12 must follow the SELECT list. LoginName is
        // not selected and stays unset on the returned objects. SQLite returns integers as 64-bit
        // values, hence GetValue<long> and the cast to int. Nullable text columns use
        // GetValueOrDefault, so NULL becomes null.
        IList<AboKunde> aboKunden = repo.GetList(sql, row => new AboKunde
        {
            Id = row.GetValue<string>(0),
            KundenNummer = (int)row.GetValue<long>(1),
            MandantId = (int)row.GetValue<long>(2),
            BuchungsKreisId = (int)row.GetValue<long>(3),
            Vorname = row.GetValueOrDefault<string>(4),
            Nachname = row.GetValueOrDefault<string>(5),
            GeburtsDatum = GetNullableDateTimeFromSqlite(row.GetValueOrDefault<string>(6)),
            FirmenName = row.GetValueOrDefault<string>(7),
            Strasse = row.GetValueOrDefault<string>(8),
            HausNummer = row.GetValueOrDefault<string>(9),
            HausNummerZusatz = row.GetValueOrDefault<string>(10),
            Postleitzahl = row.GetValueOrDefault<string>(11),
            Ort = row.GetValueOrDefault<string>(12)
        },
        CreateSqlParameter("loginName", loginName));

        // Contracts are attached after the list is built, with one query per customer.
        if (!aboKunden.IsNullOrEmpty())
        {
            foreach (var aboKunde in aboKunden)
            {
                aboKunde.Vertraege = this.GetAboVertraege(aboKunde.Id);
            }
        }

        return aboKunden;
    }

    /// <summary>
    /// Uses the same mapping as the login lookup, but is keyed by KundenNummer, MandantId and
    /// BuchungsKreisId and yields a single customer.
    /// </summary>
    AboKunde GetAboKunde(int kundenNummer, int mandantId, int buchungsKreisId)
    {
        const string sql = @"SELECT [AboKunde_Id]
	                        ,[KundenNummer]
	                        ,[MandantId]
	                        ,[BuchungsKreisId]
	                        ,[Vorname]
	                        ,[Nachname]
	                        ,[Geburtsdatum]
	                        ,[FirmenName]
                            ,[Strasse]
                            ,[HausNummer]
                            ,[HausNummerZusatz]
                            ,[Postleitzahl]
                            ,[Ort]
                        FROM [AboKunde]
                        WHERE [KundenNummer] = @kundenNummer
                          AND [MandantId] = @mandantId
                          AND [BuchungsKreisId] = @buchungsKreisId";

        // If GetItem yields null, no contract query runs and null is returned to GetAboDaten.
        AboKunde aboKunde = repo.GetItem(sql, row => new AboKunde
        {
            Id = row.GetValue<string>(0),
            KundenNummer = (int)row.GetValue<long>(1),
            MandantId = (int)row.GetValue<long>(2),
            BuchungsKreisId = (int)row.GetValue<long>(3),
            Vorname = row.GetValueOrDefault<string>(4),
            Nachname = row.GetValueOrDefault<string>(5),
            GeburtsDatum = GetNullableDateTimeFromSqlite(row.GetValueOrDefault<string>(6)),
            FirmenName = row.GetValueOrDefault<string>(7),
            Strasse = row.GetValueOrDefault<string>(8),
            HausNummer = row.GetValueOrDefault<string>(9),
            HausNummerZusatz = row.GetValueOrDefault<string>(10),
            Postleitzahl = row.GetValueOrDefault<string>(11),
            Ort = row.GetValueOrDefault<string>(12)
        },
        CreateSqlParameter("kundenNummer", kundenNummer),
        CreateSqlParameter("mandantId", mandantId),
        CreateSqlParameter("buchungsKreisId", buchungsKreisId));

        if (aboKunde != null)
        {
            aboKunde.Vertraege = this.GetAboVertraege(aboKunde.Id);
        }

        return aboKunde;
    }

    /// <summary>
    /// Loads the contracts of one customer and fills in each contract's payment and tickets. An
    /// empty result leaves the loop below with nothing to do.
    /// </summary>
    AboVertrag[] GetAboVertraege(string aboKundeId)
    {
        const string sql = @"SELECT [AboVertrag_Id]
	                              ,[VertragsTyp]
	                              ,[VertragArtLangText]
	                              ,[GueltigAb]
	                              ,[KuendigungsDatum]
	                              ,[KuendigungsGrundLangText]
                                  ,[ProduktBezeichnung]
                                  ,[ProduktId]
                                  ,[ZahlungsmittelGruppe]
                                  ,[HasVertragsDetails]
                        FROM [AboVertrag]
                        WHERE [AboKunde_Id] = @aboKundeId";

        // Missing text becomes string.Empty here, unlike the customer and ticket reads, which keep
        // null. A NULL GueltigAb falls back to the string 0001-01-01 before parsing, although the
        // column is NOT NULL. HasVertragsDetails is true for any nonzero integer: 1 gives true and
        // 0 gives false.
        AboVertrag[] aboVertraege = repo.GetArray(sql, row => new AboVertrag
        {
            Id = row.GetValue<string>(0),
            VertragsTyp = (VertragsTyp)row.GetValue<long>(1),
            VertragArtLangText = row.GetValueOrDefault<string>(2) ?? string.Empty,
            GueltigAb = GetDateTimeFromSqlite(row.GetValueOrDefault<string>(3)?? "0001-01-01"),
            KuendigungsDatum = GetNullableDateTimeFromSqlite(row.GetValueOrDefault<string>(4)),
            KuendigungsGrundLangText = row.GetValueOrDefault<string>(5) ?? string.Empty,
            ProduktBezeichnung = row.GetValueOrDefault<string>(6) ?? string.Empty,
            ProduktId = (int)row.GetValue<long>(7),
            ZahlungsmittelGruppe = row.GetValueOrDefault<string>(8) ?? string.Empty,
            HasVertragsDetails = row.GetValue<long>(9) is not 0,
        },
        new SqliteParameter("aboKundeId", aboKundeId));

        // Each contract costs two more queries, one for its payment and one for its tickets.
        foreach (var aboVertrag in aboVertraege)
        {
            var payment = GetPayment(aboVertrag.Id);
            // Payment is set only when a row exists, so a contract without a payment keeps the
            // default value of its Payment property.
            if (payment != null)
            {
                aboVertrag.Payment = payment;
            }
            aboVertrag.Tickets = GetAboTickets(aboVertrag.Id);
        }

        return aboVertraege;
    }

    /// <summary>
    /// Reads the payment row of one contract. PaymentMethodTyp is cast back from the int written by
    /// InsertPayment, and IsIdentificationSet is true for any nonzero stored value.
    /// </summary>
    Payment GetPayment(string vertragId)
    {
        const string sql = @"SELECT [Payment_Id]
                                  ,[PaymentMethodType]
                                  ,[Identification]
                                  ,[IsIdentificationSet]
                            FROM [AboPayment]
                            WHERE [Vertrag_Id] = @vertragId";

        Payment payment = repo.GetItem(sql, row => new Payment
        {
            Id = row.GetValue<string>(0),
            PaymentMethodTyp = (PaymentMethodType)row.GetValue<long>(1),
            Identification = row.GetValue<string>(2),
            IsIdentificationSet = (row.GetValue<long>(3) != 0)
        },
        CreateSqlParameter("vertragId", vertragId));

        return payment;
    }

    /// <summary>
    /// Loads all tickets of one contract in one query. Ordinals 0 to 26 follow the SELECT list,
    /// which omits AboVertrag_Id.
    /// </summary>
    AboTicket[] GetAboTickets(string aboVertragId)
    {
        const string sql = @"SELECT [AboTicket_Id]
                            ,[GekauftAm]
                            ,[Vorname]
                            ,[Nachname]
                            ,[Geburtsdatum]
	                        ,[BerGueltigkeitsBeginn]
	                        ,[BerGueltigkeitsEnde]
	                        ,[BerOrgLangText]
                            ,[Berechtigungsnummer]
	                        ,[BarcodeContentHex]
	                        ,[BarcodeImagePngBase64]
                            ,[Vertragsnummer]
	                        ,[ProduktBezeichnung]
                            ,[ProduktGruppeBezeichnung]
                            ,[ProduktArtBezeichnung]
                            ,[ProduktHinweisText]
                            ,[PreisStufeBeschreibung]
                            ,[PreisStufe]
                            ,[StartTarifgebiet]
                            ,[ZielTarifgebiet]
                            ,[StartTarifgebietName]
                            ,[ZielTarifgebietName]
	                        ,[ProduktPersoenlich]
	                        ,[PreisInEuroCent]
	                        ,[MwstInProzent]
	                        ,[RelationLangText]
	                        ,[Mitnahmeregeln]
                        FROM [AboTicket]
                        WHERE [AboVertrag_Id] = @aboVertragId";

        // PreisInEuroCent keeps NULL as null through the pattern match: a stored 1990 gives 1990,
        // and NULL gives null. The two validity dates fall back to 0001-01-01 when NULL, while
        // GekauftAm and Geburtsdatum stay null. ProduktPersoenlich is true for any nonzero value.
        AboTicket[] aboTickets = repo.GetArray(sql, row => new AboTicket
        {
            Id = row.GetValue<string>(0),
            GekauftAm = GetNullableDateTimeFromSqlite(row.GetValueOrDefault<string>(1)),
            Vorname = row.GetValueOrDefault<string>(2),
            Nachname = row.GetValueOrDefault<string>(3),
            GeburtsDatum = GetNullableDateTimeFromSqlite(row.GetValueOrDefault<string>(4)),
            BerGueltigkeitsBeginn = GetDateTimeFromSqlite(row.GetValueOrDefault<string>(5) ?? "0001-01-01"),
            BerGueltigkeitsEnde = GetDateTimeFromSqlite(row.GetValueOrDefault<string>(6) ?? "0001-01-01"),
            BerOrgLangText = row.GetValueOrDefault<string>(7),
            Berechtigungsnummer = row.GetValueOrDefault<string>(8),
            BarcodeContentHex = row.GetValueOrDefault<string>(9),
            BarcodeImagePngBase64 = row.GetValueOrDefault<string>(10),
            Vertragsnummer = (int)row.GetValue<long>(11),
            ProduktBezeichnung = row.GetValueOrDefault<string>(12),
            ProduktGruppeBezeichnung = row.GetValueOrDefault<string>(13),
            ProduktArtBezeichnung = row.GetValueOrDefault<string>(14),
            ProduktHinweisText = row.GetValueOrDefault<string>(15),
            PreisStufeBeschreibung = row.GetValueOrDefault<string>(16),
            Preisstufe = row.GetValueOrDefault<string>(17),
            StartTarifgebiet = row.GetValueOrDefault<string>(18),
            ZielTarifgebiet = row.GetValueOrDefault<string>(19),
            StartTarifgebietName = row.GetValueOrDefault<string>(20),
            ZielTarifgebietName = row.GetValueOrDefault<string>(21),
            ProduktPersoenlich = row.GetValue<long>(22) != 0,
            PreisInEuroCent = row.GetValue<long?>(23) is long preisInEuroCent ? (int)preisInEuroCent : null,
            MwstInProzent = GetNullableDecimalFromSqlite(row.GetValueOrDefault<string>(24)),
            RelationLangText = row.GetValueOrDefault<string>(25),
            Mitnahmeregeln = row.GetValueOrDefault<string>(26),
        },
        new SqliteParameter("aboVertragId", aboVertragId));

        return aboTickets;
    }

    /// <summary>
    /// Hides the base Delete with new. The customer is matched by its three-part key, not by Id, so
    /// every row sharing that key is removed, together with its contracts, payments and tickets
    /// through the cascade.
    /// </summary>
    public new void Delete(AboKunde aboKunde)
    {
        #region EC
        Assert.NotNull(aboKunde, nameof(aboKunde));
        #endregion EC

        this.DeleteAboKunde(aboKunde.KundenNummer, aboKunde.MandantId, aboKunde.BuchungsKreisId);
    }

    /// <summary>
    /// Deletes only AboKunde rows directly. Dependent rows disappear through ON DELETE CASCADE,
    /// which needs foreign keys enabled on the connection that runs this statement. A key with no
    /// match deletes nothing and raises no error.
    /// </summary>
    public void DeleteAboKunde(int kundenNummer, int mandantId, int buchungsKreisId)
    {
        repo.ExecuteNonQuery(
            @"DELETE FROM [AboKunde]
                  WHERE [KundenNummer] = @kundenNummer
                    AND [MandantId] = @mandantId
                    AND [BuchungsKreisId] = @buchungsKreisId",
                    new SqliteParameter("kundenNummer", kundenNummer),
                    new SqliteParameter("mandantId", mandantId),
                    new SqliteParameter("buchungsKreisId", buchungsKreisId));
    }

    /// <summary>
    /// Delegates with the account's login name; the account must not be null.
    /// </summary>
    public void DeleteAboKunde(Prinevik.Mobile.Models.Account account)
    {
        #region EC
        Assert.NotNull(account, nameof(account));
        #endregion EC

        this.DeleteAboKunde(account.LoginName);
    }

    /// <summary>
    /// Alle Aboverträge des Kunden mit der angegebenen Login-Name und den daranhänigen Daten werden gelöscht.
    /// </summary>
    public void DeleteAboKunde(string loginName)
    {
        #region EC
        // Rejecting null here keeps a null login from silently deleting nothing.
        Assert.NotNull(loginName, nameof(loginName));
        #endregion EC

        // Like the key-based delete, this removes child rows only through the cascade from
        // AboKunde.
        repo.ExecuteNonQuery(
            @"DELETE FROM [AboKunde]
                  WHERE [LoginName] = @loginName",
                    new SqliteParameter("loginName", loginName));
    }

    /// <summary>
    /// Empties all four tables children first: tickets and payments, then contracts, then
    /// customers. No step removes a parent while a child still references it, so the result does
    /// not depend on cascade being active. No transaction is opened here, so a failure partway
    /// leaves the earlier tables already empty.
    /// </summary>
    public void DeleteAllDataFromDevice()
    {
        this.DeleteAllTicketsFromDevice();
        this.DeleteAllPaymentsFromDevice();
        this.DeleteAllVertraegeFromDevice();
        this.DeleteAllKundenFromDevice();
    }

    /// <summary>
    /// The four helpers are private and called only from DeleteAllDataFromDevice, which fixes their
    /// order.
    /// </summary>
    void DeleteAllTicketsFromDevice()
    {
        repo.ExecuteNonQuery(@"DELETE FROM [AboTicket]");
    }

    /// <summary>
    /// Runs after tickets and payments are gone, so no child row still points at a contract.
    /// </summary>
    void DeleteAllVertraegeFromDevice()
    {
        repo.ExecuteNonQuery(@"DELETE FROM [AboVertrag]");
    }

    /// <summary>
    /// Payments reference contracts, not customers, so they are cleared before the contracts.
    /// </summary>
    void DeleteAllPaymentsFromDevice()
    {
        repo.ExecuteNonQuery(@"DELETE FROM [AboPayment]");
    }

    /// <summary>
    /// Runs last; by then no contract refers to a customer.
    /// </summary>
    void DeleteAllKundenFromDevice()
    {
        repo.ExecuteNonQuery(@"DELETE FROM [AboKunde]");
    }
}
