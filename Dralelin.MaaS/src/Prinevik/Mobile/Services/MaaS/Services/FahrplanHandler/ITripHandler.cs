/*
 * Declares trip lookup through a gRPC service the caller passes in, plus helpers that read line
 * names, estimated start and end times and messages out of the returned trips.
 */
using Dralelin.MaaS.Service.FahrplanAuskunft;
using Google.Protobuf.WellKnownTypes;
using Prinevik.Mobile.Services.MaaS.Models;

namespace Prinevik.Mobile.Services.MaaS.Services.FahrplanHandler;

/// <summary>
/// defines all trip methods.
/// </summary>
public interface ITripHandler
{
    /// <summary>
    /// POST - /FahrplanAuskunft/GetTrip
    /// </summary>
    Task<TripReply?> GetTrips(FahrplansuchKriterien fahrplansuchKriterien, 
        FahrplanAuskunftGrpcService fahrplanAuskunftService);

    IList<Tuple<string, int>> GetRailLineNames(TripResult tripResult);

    /// <summary>
    /// Both time helpers return protobuf Timestamps, which that type defines in UTC.
    /// </summary>
    Timestamp GetEstimatedStartTime(Trip trip);
    
    Timestamp GetEstimatedEndTime(Trip trip);
    
    int PrepareMeldungen(TripResult tripResult);
    
    IList<Tuple<string, string>> SetMeldungen(TripResult tripResult);
    
    bool IsTrias();
}
