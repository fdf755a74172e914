/*
 * Builds Trias trip requests from the search criteria, sends them through the gRPC timetable
 * service, and reads the replies for display, implementing the same ITripHandler methods as
 * MentzHandler. GetTrips maps the filter's walking speed and selected transport modes into the
 * request. The reader methods use the TimedLeg and InterchangeLeg parts of each trip leg. Hint
 * notices are not taken from Trias results: both notice methods return empty values.
 */
using Dralelin.MaaS.Service.FahrplanAuskunft;
using Google.Protobuf.WellKnownTypes;
using Prinevik.Mobile.Services.MaaS.Models;

namespace Prinevik.Mobile.Services.MaaS.Services.FahrplanHandler
{
    public class TriasHandler : ITripHandler
    {
        public async Task<TripReply> GetTrips(
            FahrplansuchKriterien fahrplansuchKriterien,
            FahrplanAuskunftGrpcService fahrplanAuskunftService)
        {
            // With no chosen time, the current local time is used; it is converted to UTC below
            // because Timestamp.FromDateTime accepts only UTC.
            var requestZeit = fahrplansuchKriterien.SelectedZeit.HasValue ? fahrplansuchKriterien.SelectedZeit.Value : DateTime.Now;

            var tripReq = new TripRequest
            {
                Origin = new LocationContext()
                {
                    LocationRef = new LocationRef()
                    {
                        StopPlaceRef = fahrplansuchKriterien.Start.Id,
                        LocationName = fahrplansuchKriterien.Start.Name ?? ""
                    },
                    DepArrTime = null
                },
                Destination = new LocationContext()
                {
                    LocationRef = new LocationRef()
                    {
                        StopPlaceRef = fahrplansuchKriterien.Destination.Id,
                        LocationName = fahrplansuchKriterien.Destination.Name ?? ""
                    },
                    DepArrTime = null
                },
                Via = null,
                NumberOfResults = 3,
                NumberOfResultsAfter = 0,
                NumberOfResultsBefore = 0,
                WalkSpeed = GetGehgeschwindigkeit(fahrplansuchKriterien.Filter.Gehgeschwindigkeit),
                IncludeLegProjection = true,
            };

            // Each selected mode adds one transport kind; with none selected, TransportKinds stays
            // empty.
            if (fahrplansuchKriterien.Filter.SelectedVerkehrsmittel.Count() > 0)
            {
                foreach (var verkehrsmittel in fahrplansuchKriterien.Filter.SelectedVerkehrsmittel)
                {
                    tripReq.TransportKinds.Add(GetTransportKind(verkehrsmittel));
                }
            }

            // Ankunft sets the time as the arrival at the destination; any other value sets it as
            // the departure from the origin.
            if (fahrplansuchKriterien.FahrplanzeitTyp == FahrplanzeitTyp.Ankunft)
            {
                tripReq.Destination.DepArrTime = Timestamp.FromDateTime(requestZeit.ToUniversalTime());
            }
            else
            {
                tripReq.Origin.DepArrTime = Timestamp.FromDateTime(requestZeit.ToUniversalTime());
            }

            var tripReply = await fahrplanAuskunftService.GetTripAsync(tripReq);
            return tripReply;
        }

        public IList<Tuple<string, int>> GetRailLineNames(TripResult tripResult)
        {
            // Legs are ordered by LegId, not by time as in MentzHandler.
            var strassenbahnOderBusLegs = tripResult.Trip.TripLegs.OrderBy(x => x.LegId).ToList();
            IList<Tuple<string, int>> result = new List<Tuple<string, int>>();

            foreach (var leg in strassenbahnOderBusLegs)
            {
                // A timed leg contributes one label per non-null service section, each with 0
                // minutes, so one leg can add several entries.
                if (leg.TimedLeg?.Service != null && leg.TimedLeg.Service.ServiceSections != null)
                {
                    foreach (var serviceSection in leg.TimedLeg.Service.ServiceSections)
                    {
                        if (serviceSection != null)
                        {
                            result.Add(new Tuple<string, int>(serviceSection.PublishedLineName, 0));                        
                        }
                    }
                }
                else if (leg.InterchangeLeg != null)
                {
                    // Interchange legs become Walk with 0 minutes because no duration is read
                    // here; legs that are neither timed nor interchange add nothing.
                    result.Add(new Tuple<string, int>("Walk", 0));
                }
            }

            return result;
        }

        public Timestamp GetEstimatedStartTime(Trip trip)
        {
            // Returns null when there are no legs or the first leg is not timed, for example a
            // trip that starts with an interchange.
            return trip.TripLegs.FirstOrDefault()?.TimedLeg?.LegBoard.ServiceDeparture.EstimatedTime;
        }

        public Timestamp GetEstimatedEndTime(Trip trip)
        {
            // Likewise returns null when the last leg is not a timed leg.
            return trip.TripLegs.LastOrDefault()?.TimedLeg?.LegAlight.ServiceArrival.EstimatedTime;
        }

        public int PrepareMeldungen(TripResult tripResult)
        {
            // Trias results yield no notice count here, so callers always get 0.
            return 0;
        }

        public IList<Tuple<string, string>> SetMeldungen(TripResult tripResult)
        {
            return new List<Tuple<string, string>>();
        }

        public bool IsTrias()
        {
            // True identifies this handler to callers as the Trias variant.
            return true;
        }

        private TransportKind GetTransportKind(VerkehrsmittelItem vekehrsmittel)
        {
            // Each app mode maps to exactly one Trias transport kind; a value not listed makes the
            // switch expression throw SwitchExpressionException.
            return vekehrsmittel.Verkehrsmittel switch
            {
                Verkehrsmittel.Fernzug => TransportKind.TrpLongDistanceTrains,
                Verkehrsmittel.Regionalzug => TransportKind.TrpRegionalTrains,
                Verkehrsmittel.SBahn => TransportKind.TrpSuburbanTrains,
                Verkehrsmittel.Strassenbahn => TransportKind.TrpLightRail,
                Verkehrsmittel.Bus => TransportKind.TrpBus,
                Verkehrsmittel.Bedarfsverkehr => TransportKind.TrpOnDemandServices,
                Verkehrsmittel.Faehre => TransportKind.TrpBoat,
            };
        }

        private int GetGehgeschwindigkeit(Gehgeschwindigkeit gehgeschwindigkeit)
        {
            // Speeds are returned as plain integers from 2 to 5; for example, Langsam gives 3, and
            // any unlisted value falls back to Normal's 4.
            return gehgeschwindigkeit switch
            {
                Gehgeschwindigkeit.SehrLangsam => 2,
                Gehgeschwindigkeit.Langsam => 3,
                Gehgeschwindigkeit.Normal => 4,
                Gehgeschwindigkeit.Schnell => 5,
                _ => 4,
            };
        }
    }
}
