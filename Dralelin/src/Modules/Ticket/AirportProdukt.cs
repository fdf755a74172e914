using Dralelin.Modules.Stammdaten;
using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.Ticket;

/// <summary>
/// Airport product master data, read from the AT_Produkt table.
/// </summary>
public class AirportProdukt : IStammdatenEntity
{
    public string TableName => "AT_Produkt";

    /// <summary>
    /// Gets or sets the ProduktId.
    /// </summary>
    /// <value>The ProduktId.</value>
    public string ProduktId { get; set; }

    /// <summary>
    /// Gets or sets the ProduktArt.
    /// </summary>
    /// <value>The ProduktArt.</value>
    public string ProduktArt { get; set; }

    /// <summary>
    /// Gets or sets the ProduktName.
    /// </summary>
    /// <value>The Produktname.</value>
    public string ProduktName { get; set; }

    /// <summary>
    /// Gets or sets the ProduktHinweis.
    /// </summary>
    /// <value>The ProduktHinweis.</value>
    public string ProduktHinweis { get; set; }

    /// <summary>
    /// Gets or sets the PreisInCent.
    /// </summary>
    /// <value>The PreisInCent.</value>
    public int PreisInCent { get; set; }

    /// <summary>
    /// Gets or sets the MaximaleEntwertungen.
    /// </summary>
    /// <value>The MaximaleEntwertungen.</value>
    public int MaximaleEntwertungen { get; set; }

    /// <summary>
    /// Builds a new product from one database row; this instance is not changed. Each cast needs
    /// the column to hold exactly that type. A DBNull value fails the string casts, and any non-int
    /// value fails the int casts with an InvalidCastException.
    /// </summary>
    public IStammdatenEntity CreateEntity(IDataRecord record)
    {
        return new AirportProdukt
        {
            ProduktId = (string)record.GetColumnValue("Produkt_Id"),
            ProduktArt = (string)record.GetColumnValue("Produkt_Art"),
            ProduktName = (string)record.GetColumnValue("ProduktName"),
            ProduktHinweis = (string)record.GetColumnValue("ProduktHinweis"),
            PreisInCent = (int)record.GetColumnValue("PreisInCent"),
            MaximaleEntwertungen = (int)record.GetColumnValue("MaximaleEntwertungen")
        };
    }
}
