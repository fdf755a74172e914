/*
 * Builds Mentz trip requests from the search criteria, sends them through the gRPC timetable
 * service, and reads the returned trips back into display data. GetTrips is the entry point. The
 * other methods take a TripResult or Trip from its reply and extract line labels with walking
 * minutes, estimated start and end times, and each leg's hint texts. They read only the MentzLeg
 * part of each trip leg, and the class keeps no state between calls.
 */
using Dralelin.MaaS.Service.FahrplanAuskunft;
using Briraria.Collections;
using Google.Protobuf.WellKnownTypes;
using Prinevik.Mobile.Services.MaaS.Models;

namespace Prinevik.Mobile.Services.MaaS.Services.FahrplanHandler
{
    public class MentzHandler : ITripHandler
    {
        public async Task<TripReply> GetTrips(
            FahrplansuchKriterien fahrplansuchKriterien,
            FahrplanAuskunftGrpcService fahrplanAuskunftService)
        {
            // Without a chosen time, the search uses the device's current local time.
            var requestZeit = fahrplansuchKriterien.SelectedZeit.HasValue ? fahrplansuchKriterien.SelectedZeit.Value : DateTime.Now;

            var tripReq = new TripRequest
            {
                Origin = new LocationContext()
                {
                    DepArrTime = null,
                    LocationRef = new LocationRef()
                    {
                        StopPlaceRef = fahrplansuchKriterien.Start.Id,
                        LocationName = fahrplansuchKriterien.Start.Name ?? ""
                    }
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
                MentzTransportKinds = { fahrplansuchKriterien.Filter.Fernverkehr.Concat(fahrplansuchKriterien.Filter.Nahverkehr) },
                RouteType = fahrplansuchKriterien.Filter.Verbindungsart,
                SpeedType = fahrplansuchKriterien.Filter.MentzGehgeschwindigkeit,
                MaxFootpathTime = fahrplansuchKriterien.Filter.Fussweg,
                AlternativeStations = fahrplansuchKriterien.Filter.IsAlternativHaltestelleSelected
            };

            // Ankunft makes the time a latest arrival at the destination, and any other value
            // makes it a departure from the origin; the other side keeps the null set above.
            if (fahrplansuchKriterien.FahrplanzeitTyp == FahrplanzeitTyp.Ankunft)
            {
                // Timestamp.FromDateTime accepts only UTC values, so the time is converted first.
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
            // Sorting by planned departure puts the labels in travel order, whatever order the
            // reply lists the legs in.
            var strassenbahnOderBusLegs = tripResult.Trip.TripLegs.OrderBy(x => x.MentzLeg.LegStart.DepartureTimePlanned).ToList();

            IList<Tuple<string, int>> result = new List<Tuple<string, int>>();

            foreach (var leg in strassenbahnOderBusLegs)
            {
                // Any non-footpath transport yields its line number, falling back to its name,
                // with 0 minutes; legs without Transportation add nothing.
                if (leg.MentzLeg.Transportation != null && leg.MentzLeg.Transportation.Class != MentzTransportKind.MtpFootPath && leg.MentzLeg.Transportation.Name != "footpath")
                {
                    result.Add(new Tuple<string, int>(leg.MentzLeg.Transportation.Number ?? leg.MentzLeg.Transportation.Name, 0));
                }
                else if (leg.MentzLeg.Transportation != null && (leg.MentzLeg.Transportation.Class == MentzTransportKind.MtpFootPath || leg.MentzLeg.Transportation.Name == "footpath"))
                {
                    // Footpaths get the label Walk and their duration in whole minutes; Math.Round
                    // rounds halves to even, so 150 seconds (2.5 min) gives 2 and 210 seconds (3.5
                    // min) gives 4.
                    result.Add(new Tuple<string, int>("Walk", Convert.ToInt32(Math.Round(TimeSpan.FromSeconds(leg.MentzLeg.Duration.Seconds).TotalMinutes))));
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the first leg in reply order, not sorted order, and returns null when the trip has
        /// no legs.
        /// </summary>
        public Timestamp GetEstimatedStartTime(Trip trip)
        {
            return trip.TripLegs.FirstOrDefault()?.MentzLeg.LegStart.DepartureTimeEstimated;
        }

        public Timestamp GetEstimatedEndTime(Trip trip)
        {
            return trip.TripLegs.LastOrDefault()?.MentzLeg.LegEnd.ArrivalTimeEstimated;
        }

        /// <summary>
        /// Counts hints across all legs; for example, two legs with 1 and 3 hints give 4.
        /// </summary>
        public int PrepareMeldungen(TripResult tripResult)
        {
            var anzahl = 0;

            foreach (var leg in tripResult.Trip.TripLegs)
            {
                anzahl += leg.MentzLeg.Hints.Count;
            }

            return anzahl;
        }

        /// <summary>
        /// Produces at most one entry per leg, pairing the leg's line number with its hint texts;
        /// legs with no hints are skipped.
        /// </summary>
        public IList<Tuple<string, string>> SetMeldungen(TripResult tripResult)
        {
            IList<Tuple<string, string>> result = new List<Tuple<string, string>>();

            foreach (var leg in tripResult.Trip.TripLegs)
            {
                if (leg.MentzLeg.Hints is not null && leg.MentzLeg.Hints.Count() > 0)
                {
                    // Hints are joined with a full stop and a line break, so contents A and B
                    // become "A.\nB".
                    var combinedHints = string.Join(".\n", leg.MentzLeg.Hints.Select(x => x.Content));
                    
                    if (!combinedHints.IsNullOrEmpty())
                    {
                        // The notice is keyed by the leg's line number, which is null when the
                        // leg has no Transportation.
                        result.Add(new Tuple<string, string>(leg.MentzLeg.Transportation?.Number, string.Join(".\n", combinedHints)));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lets callers tell the handlers apart; false marks the Mentz variant.
        /// </summary>
        public bool IsTrias()
        {
            return false;
        }
    }
}
