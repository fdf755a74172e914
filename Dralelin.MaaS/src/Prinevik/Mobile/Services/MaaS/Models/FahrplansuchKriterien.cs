/*
 * Holds the inputs of a timetable search: start and destination locations, a requested time and
 * how to read it, and a Filter whose properties split into one set read by TriasHandler and
 * another read by MentzHandler.
 */
using Dralelin.MaaS.Service.FahrplanAuskunft;

namespace Prinevik.Mobile.Services.MaaS.Models
{
    public class FahrplansuchKriterien
    {
        public Prinevik.Mobile.Services.Location.Domain.Location Start { get; set; }

        public Prinevik.Mobile.Services.Location.Domain.Location Destination { get; set; }

        /// <summary>
        /// Null makes both handlers search from the current local time.
        /// </summary>
        public DateTime? SelectedZeit { get; set; }

        public FahrplanzeitTyp FahrplanzeitTyp { get; set; }

        public Filter Filter { get; set; }
    }

    public class Filter
    {
        //Trias
        public List<VerkehrsmittelItem>? SelectedVerkehrsmittel { get; set; }

        public Gehgeschwindigkeit Gehgeschwindigkeit { get; set; }

        //Mentz
        public RouteType Verbindungsart { get; set; }

        public List<MentzTransportKind> Fernverkehr { get; set; }

        public List<MentzTransportKind> Nahverkehr { get; set; }

        public SpeedType MentzGehgeschwindigkeit { get; set; }

        public int Fussweg { get; set; }

        public bool IsAlternativHaltestelleSelected { get; set; }
    }
}
