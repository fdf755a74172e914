/*
 * Filter criteria for survey queries. Most text criteria are paired with an IsLike flag that
 * chooses between a "contains" match and an exact match. NotEmpty reports whether any real
 * criterion is set. ToString turns the active criteria into one readable summary line.
 */
namespace Dralelin.Modules.Erhebungen
{
    using System;
    using System.Globalization;

    public sealed class ErhebungFilterModel
    {
        public DateTime? DatumVon { get; set; }
        public DateTime? DatumBis { get; set; }
        public string Dienstnummer { get; set; }
        public bool IsLikeDienstnummer { get; set; }
        public int? Periode { get; set; }
        public bool IsLikePeriode { get; set; }
        public string Wagenfahrtcode { get; set; }
        public bool IsLikeWagenfahrtcode { get; set; }
        /// <summary>
        /// Erheber-Nummer
        /// </summary>
        public string Erheber { get; set; }
        public bool IsLikeErheber { get; set; }

        public bool IsBetriebstag { get; set; }

        public bool IsExportCodeExakt { get; set; }

        /// <summary>
        /// True if at least one date, Dienstnummer, Periode, Wagenfahrtcode or Erheber is set. The
        /// IsLike, IsBetriebstag and IsExportCodeExakt flags alone do not count. Wagenfahrtcode is
        /// only checked against null, so an empty string counts as set, while an empty Dienstnummer
        /// or Erheber does not.
        /// </summary>
        public bool NotEmpty()
        {
            return this.DatumVon.HasValue
              || this.DatumBis.HasValue
              || !string.IsNullOrEmpty(this.Dienstnummer)
              || this.Periode.HasValue
              || this.Wagenfahrtcode != null
              || !string.IsNullOrEmpty(this.Erheber);
        }

        /// <summary>
        /// Dates and flags are written first, each ending in ";" with no space, followed by the
        /// text criteria. For example, with only Dienstnummer "12" exact and Periode 5 with
        /// IsLikePeriode, the result is "Dienstnummer ist gleich 12; Periode beinhaltet 5;".
        /// TrimEnd drops the space that the last AppendValue leaves behind.
        /// </summary>
        public override string ToString()
        {
            string output = string.Empty;
            if (this.DatumVon.HasValue)
            {
                output += "Datum von: " + this.DatumVon.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture) + ";";
            }
            if (this.DatumBis.HasValue)
            {
                output += "Datum bis: " + this.DatumBis.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture) + ";";
            }
            output += this.IsBetriebstag ? "Betriebstag;" : string.Empty;
            output += this.IsExportCodeExakt ? "CodeExakt;" : string.Empty;
            output += AppendValue("Dienstnummer", this.Dienstnummer, this.IsLikeDienstnummer);
            output += AppendValue("Periode", this.Periode?.ToString(CultureInfo.CurrentCulture), this.IsLikePeriode);
            output += AppendValue("Wagenfahrtcode", this.Wagenfahrtcode, this.IsLikeWagenfahrtcode);
            output += AppendValue("Erheber", this.Erheber, this.IsLikeErheber);
            return output.TrimEnd(' ');
        }

        /// <summary>
        /// Returns an empty string when the value is null or empty, so unset criteria add nothing
        /// to the summary. Periode 0 is still written, because it becomes "0" and is not empty.
        /// </summary>
        private static string AppendValue(string bezeichnung, string value, bool isLike)
        {
            string output = string.Empty;
            if(!string.IsNullOrEmpty(value))
            {
                output += bezeichnung + " ";
                output += isLike ? "beinhaltet " : "ist gleich ";
                output += value + "; ";
            }
            return output;
        }
    }
}
