using System;
using Briraria.Diagnostics;
using Newtonsoft.Json;

namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Produkt-ID.
    /// </summary>
    public sealed class ProduktId
    {
        /// <summary>
        /// Produktverantwortlicher (Verbund/Tarif).
        /// </summary>
        public ushort PvId { get; set; }

        /// <summary>
        /// Produktnummer.
        /// </summary>
        public ushort Produktnummer { get; set; }

        /// <summary>
        /// Erstellt eine neue Instanz von ProduktId.
        /// </summary>
        /// <param name="produktVerantwortlicherOrgId">Produktverantwortlicher (Verbund/Tarif).</param>
        /// <param name="produktnummer">Produktnummer.</param>
        public ProduktId(ushort produktVerantwortlicherOrgId, ushort produktnummer)
        {
            PvId = produktVerantwortlicherOrgId;
            Produktnummer = produktnummer;
        }
        
        /// <summary>
        /// Erstellt eine neue Instanz von ProduktId.
        /// </summary>
        /// <param name="productId">ProduktId.</param>
        public ProduktId(string productId)
        {
            var productInst = Parse(productId);
            PvId = productInst.PvId;
            Produktnummer = productInst.Produktnummer;
        }
        
        /// <summary>
        /// Parst ProduktId String ([pvId]-[produktNummer]) zur Instanz von ProduktId.
        /// </summary>
        /// <param name="produktId"></param>
        /// <returns></returns>
        public static ProduktId Parse(string produktId)
        {
            Assert.NotNull(produktId, nameof(produktId));

            // Exactly one '-' is required. "1-200" gives PvId 1 and Produktnummer 200. Both parts
            // must fit into a ushort (0 to 65535).
            var parts = produktId.Split('-');
            if (parts.Length != 2)
            {
                throw new FormatException("ProduktId muss folgendes Format haben: [pvId]-[produktNummer]");
            }

            // No culture is passed, so the current culture applies. Overflow, such as "70000", is
            // reported as a FormatException here, not as an OverflowException.
            if (!ushort.TryParse(parts[0], out var pvId))
            {
                throw new FormatException("PvId: '" + parts[0] + "' im falschen Format");
            }

            if (!ushort.TryParse(parts[1], out var produktNummer))
            {
                throw new FormatException("Produkt-Nummer: '" + parts[1] + "' im falschen Format");
            }

            return new ProduktId(pvId, produktNummer);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The inverse of Parse. Leading zeros are lost, so "01-02" round-trips as "1-2".
            return $"{PvId}-{Produktnummer}";
        }
    }
}
