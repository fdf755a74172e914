/*
 * Reads tariff data from the SQLite file TMTarifdaten.DB3 through the base repository's GetItem
 * and GetList helpers, turning each row into a domain object with a lambda. Most public methods
 * log an exception and return null or an empty list. All product queries share one SQL text in
 * GetProductsWhere, which GetProducts and GetProductsWithPrices extend with an extra AND clause.
 */
using System.Data;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Data.Sqlite;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Services.SqliteCipher;

namespace Prinevik.Mobile.Module.Tarife.Services;

/// <summary>
/// The database path is resolved once from the terminal paths and passed to the base class, so
/// every query here runs against that one file.
/// </summary>
public sealed class TarifdatenRepository(ITerminalPaths terminalPaths) : MauiSqliteRepository(terminalPaths.GetAppFilePath("TMTarifdaten.DB3")), ITarifdatenRepository
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TarifdatenRepository));

    /// <summary>
    /// Picks the version whose GueltigAb lies strictly before the current local time and is the
    /// latest such date, so a version starting exactly now is not chosen yet. Any exception is
    /// logged and returns null.
    /// </summary>
    public TarifVersion GetLatestValidVersion()
    {
        try
        {
            var item = GetItem(
                """
                SELECT
                    Version_Id,
                    Tarifart_Id
                FROM TM_Version
                WHERE GueltigAb < @now
                ORDER BY GueltigAb DESC
                LIMIT 1
                """,
                row => new TarifVersion
                {
                    VersionId = (int)row.GetValue<long>(0),
                    Tarifart_Id = (int)row.GetValue<long>(1)
                },
                new SqliteParameter("now", DateTime.Now));
            return item;
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Laden der Tarifversion", e);
            return null;
        }
    }

    /// <summary>
    /// Each joined row becomes its own ProduktGruppe holding a single ProduktArt, so a group with
    /// three types appears three times. Callers must merge by Id if they need one object per group.
    /// </summary>
    public IList<ProduktGruppe> GetProductGroupesAndTypesByVersionId(int versionId)
    {
        try
        {
            var itemList = GetList(@"SELECT
    g.Produktgruppe_Id,
    g.Bezeichnung AS ProduktgruppeBezeichnung,
    a.Produktart_Id,
    a.Bezeichnung AS ProduktartBezeichnung
FROM TM_Produktgruppe AS g
LEFT JOIN TM_Produktart AS a
ON g.Produktgruppe_Id = a.Produktgruppe_Id
AND g.Version_Id = a.Version_Id
WHERE g.Version_Id = @versionId
ORDER BY g.Produktgruppe_Id DESC, a.Produktart_Id DESC",
                row => new ProduktGruppe
                {
                    Id = (int)row.GetValue<long>(0),
                    Bezeichnung = row.GetValue<string>(1),
                    ProduktArten =
                    [
                        new ProduktArt
                        {
                            // The LEFT JOIN gives NULL type columns for a group without types.
                            // These map to Id 0 and an empty name instead of failing.
                            Id = row.IsNull(2) ? 0 : (int)row.GetValue<long>(2),
                            Bezeichnung = row.IsNull(3) ? string.Empty : row.GetValue<string>(3)
                        }
                    ]
                },
                new SqliteParameter("versionId", versionId));
            return itemList;
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Laden der Produktgruppen und -arten", e);
            return [];
        }
    }

    /// <summary>
    /// Limits the shared product query to one product type. There is no error handling here, so
    /// exceptions from the query reach the caller.
    /// </summary>
    public IList<Produkt> GetProductsWithPrices(DateTime validFrom, int productTypeId)
    {
        // Build the complete where filter including productTypeId
        var whereFilter = $" AND TM_Produkt.Produktart_Id = {productTypeId}";
        return GetProductsWhere(validFrom, whereFilter);
    }

    public IList<Gebiet> GetAllGebiete()
    {
        try
        {
            var itemList = GetList(
                """
                SELECT
                    Nummer,
                    Bezeichnung
                FROM TM_Gebiet
                ORDER BY Bezeichnung
                """,
                row => new Gebiet
                {
                    Nummer = row.GetValue<string>(0),
                    Bezeichnung = row.GetValue<string>(1)
                });
            return itemList;
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Laden der Gebiete", e);
            return [];
        }
    }

    public IList<ProduktDetails> GetAllProductsFromPreisstufe(int versionId, string preisstufe)
    {
        return [];
    }

    #region private methods

    public IList<Produkt> GetProducts(DateTime validFrom, string preisStufe)
    {
        var whereFilter = string.Empty;
        var filterParameters = new List<IDbDataParameter>();
        if (string.IsNullOrEmpty(preisStufe) == false)
        {
            whereFilter = " AND TM_Produkt.Preisstufe = @preisStufe";
            filterParameters.Add(new SqliteParameter("preisStufe", preisStufe));
        }
        return GetProductsWhere(validFrom, whereFilter, filterParameters.ToArray());
    }

    /// <summary>
    /// For each Tarifart_Id, the subquery takes the highest Version_Id among versions with
    /// GueltigAb before validFrom. Example: versions 1 and 2 of kind A and version 3 of kind B
    /// start earlier, and version 4 of A starts later, so versions 2 and 3 are used. Only products
    /// with MobileVerkauf = 1 and a price, VAT rate, type, kind and group in the same version are
    /// returned.
    /// </summary>
    private IList<Produkt> GetProductsWhere(DateTime validFrom, string whereFilter, params IDbDataParameter[] filterParameters)
    {
        var sql = @"SELECT TM_Produktgruppe.Produktgruppe_Id,
       TM_Produktgruppe.Bezeichnung,
       TM_Produktart.Produktart_Id,
       TM_Produktart.Bezeichnung,
       TM_Produkt.Produkt_Id,
       TM_Produkt.Bezeichnung,
       TM_Produkt.Preisstufe,
       TM_Produkt.BezeichnungVertriebKey,
       TM_Preis.PreisHauptzeitTeil1,
       TM_Produkt.GueltigkeitsDauerMinuten,
       TM_Produkt.MitnahmeRegeln,
       TM_Mwst.Mwst_Id,
       TM_Mwst.Prozent,
       TM_Version.Tarifart_Id,
       TM_Version.Version_Id,
       TM_Produkttyp.Abo
FROM TM_Produkt
	INNER JOIN TM_Preis ON TM_Preis.Produkt_Id = TM_Produkt.Produkt_Id AND TM_Preis.Version_Id = TM_Produkt.Version_Id
	INNER JOIN TM_Mwst ON TM_Mwst.Mwst_Id = TM_Preis.MwstTeil1_Id AND TM_Mwst.Version_Id = TM_Preis.Version_Id
	INNER JOIN TM_Produktart ON TM_Produkt.Produktart_Id = TM_Produktart.Produktart_Id AND TM_Produkt.Version_Id = TM_Produktart.Version_Id
	INNER JOIN TM_Produktgruppe ON TM_Produktart.Produktgruppe_Id = TM_Produktgruppe.Produktgruppe_Id AND TM_Produktart.Version_Id = TM_Produktgruppe.Version_Id
	INNER JOIN TM_Version ON TM_Version.Version_Id = TM_Produktgruppe.Version_Id
   INNER JOIN TM_Produkttyp ON TM_Produkt.Produkttyp_Id = TM_Produkttyp.Produkttyp_Id AND TM_Produkt.Version_Id = TM_Produkttyp.Version_Id
WHERE TM_Produkt.MobileVerkauf = 1
AND TM_Version.Version_Id IN (SELECT TM_Version.Version_Id
 FROM TM_Version
WHERE 
    GueltigAb < @validFrom
    AND Version_Id IN (
        SELECT 
            MAX(Version_Id)
        FROM 
            TM_Version
        WHERE 
            GueltigAb < @validFrom
        GROUP BY 
            Tarifart_Id
    )
ORDER BY 
    Tarifart_Id)";

        // Append any extra where filters.
        if (string.IsNullOrEmpty(whereFilter) == false)
        {
            // The filter is appended after the closing parenthesis of the version subquery and
            // extends the outer WHERE, so it must begin with AND.
            sql += whereFilter;
        }

        // @validFrom is always bound because both levels of the subquery use it.
        var parameters = new List<IDbDataParameter> { new SqliteParameter("validFrom", validFrom) };
        if (filterParameters != null)
        {
            parameters.AddRange(filterParameters);
        }

        // Columns are read by position, so each index must match the order of the SELECT list.
        // PreisInCent comes from PreisHauptzeitTeil1, and IsAbo is true only when Abo holds
        // exactly 1.
        var productList = GetList(sql, row => new Produkt
        {
            ProduktGruppeId = (int)row.GetValue<long>(0),
            ProduktGruppeBezeichnung = row.GetValue<string>(1),
            ProduktArtId = (int)row.GetValue<long>(2),
            ProduktArtBezeichnung = row.GetValue<string>(3),
            Id = (int)row.GetValue<long>(4),
            Bezeichnung = row.GetValue<string>(5),
            Preisstufe = row.GetValue<string>(6),
            BezeichnungVertriebKey = (int)row.GetValue<long>(7),
            PreisInCent = (int)row.GetValue<long>(8),
            GueltigkeitsDauerMinuten = (int)row.GetValue<long>(9),
            MitnahmeRegeln = row.IsNull(10) ? null : row.GetValue<string>(10),
            MwstId = (int)row.GetValue<long>(11),
            MwstProzent = (int)row.GetValue<long>(12),
            TarifartId = (int)row.GetValue<long>(13),
            VersionId = (int)row.GetValue<long>(14),
            IsAbo = row.GetValue<long>(15) == 1
        }, parameters.ToArray());

        return productList;
    }

    #endregion
}
