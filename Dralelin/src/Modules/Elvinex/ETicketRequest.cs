using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;
using Newtonsoft.Json;

namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// ETicketRequest-Modell.
    /// </summary>
    public class ETicketRequest
    {
        /// <summary>
        /// Die vom Server auszustellende CardId (Chipkartennummer).
        /// </summary>
        [JsonProperty("cardId")]
        [LocalizedRequired]
        [MinLength(17)]
        [MaxLength(17)]
        public string CardId { get; set; }

        /// <summary>
        /// Anfang des Gültigkeitszeitraums, Format YYYY-MM-DD.
        /// </summary>
        [JsonProperty("semesterFrom")]
        [LocalizedRequired]
        [MinLength(10)]
        [MaxLength(10)]
        public string SemesterFrom { get; set; }

        /// <summary>
        /// Ende des Gültigkeitszeitraums, Format YYYY-MM-DD.
        /// </summary>
        [JsonProperty("semesterTo")]
        [LocalizedRequired]
        [MinLength(10)]
        [MaxLength(10)]
        public string SemesterTo { get; set; }

        /// <summary>
        /// Produkt-ID.
        /// </summary>
        [JsonProperty("productId")]
        [LocalizedRequired]
        [MinLength(3)]
        [MaxLength(11)]
        public string ProductIdString { get; set; }

        /// <summary>
        /// Institution.
        /// </summary>
        [JsonProperty("institution")]
        [LocalizedRequired]
        [MinLength(1)]
        [MaxLength(10)]
        public string Institution { get; set; }

        /// <summary>
        /// Produkt-ID.
        /// </summary>
        [JsonIgnore]
        public ProduktId ProductId { get; set; }
    }
}
