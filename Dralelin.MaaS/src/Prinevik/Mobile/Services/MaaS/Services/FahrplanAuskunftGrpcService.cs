/*
 * Adapts the app's location lookups to the timetable gRPC client, calling it without any headers.
 * Two methods pass generated request types straight through. The LocationRequest overloads build a
 * gRPC request from the requested location types, then map each result to a Location by copying id
 * and name and casting the numeric kind. Server errors are handled differently: text search
 * throws, GPS search returns an empty list.
 */
using Dralelin.MaaS.Service.FahrplanAuskunft;
using Prinevik.Mobile.Services.Location;
using Prinevik.Mobile.Services.Location.Domain;

namespace Prinevik.Mobile.Services.MaaS.Services;

using Location = Prinevik.Mobile.Services.Location.Domain.Location;
using LocationType = Prinevik.Mobile.Services.Location.Domain.LocationType;

public sealed class FahrplanAuskunftGrpcService : ILocationService
{
    private readonly FahrplanAuskunft.FahrplanAuskunftClient fahrplanAuskunftGrpcClient;

    public FahrplanAuskunftGrpcService(FahrplanAuskunft.FahrplanAuskunftClient fahrplanAuskunftGrpcClient)
    {
        this.fahrplanAuskunftGrpcClient = fahrplanAuskunftGrpcClient;
    }

    /// <summary>
    /// Passes the request through unchanged; it is told apart from the LocationRequest overload
    /// below by parameter type.
    /// </summary>
    public async Task<LocationReply> GetLocationsByGpsAsync(LocationsByGpsRequest request)
    {
        return await fahrplanAuskunftGrpcClient.GetLocationsByGpsAsync(request);
    }

    public async Task<TripReply> GetTripAsync(TripRequest request)
    {
        return await fahrplanAuskunftGrpcClient.GetTripAsync(request);
    }

    public async Task<IList<Location>> GetLocationsByTextAsync(LocationRequest request)
    {
        // Each Include flag is true only if its type is in IncludeTypes; for example, IncludeTypes
        // {Station} sends IncludeStop true and the other two false.
        var maasRequest = new LocationsByTextRequest()
        {
            Text = request.Text,
            IncludeAddress = request.IncludeTypes.Contains(LocationType.Address),
            IncludeStop = request.IncludeTypes.Contains(LocationType.Station),
            IncludePoi = request.IncludeTypes.Contains(LocationType.PointOfInterest),
            MaxResults = request.MaxResults,
        };

        var result = await fahrplanAuskunftGrpcClient.GetLocationsByTextAsync(maasRequest);

        // A server-reported error becomes a plain Exception with the message "code: text".
        if (result?.ErrorMessage != null)
        {
            throw new Exception($"{result.ErrorMessage.Code}: {result.ErrorMessage.Text}");
        }

        if (result?.LocationResults != null)
        {
            // Kind is cast numerically, so both enums must use matching values; only text results
            // copy IsGlobalId.
            return result.LocationResults.Select(x => new Location
            {
                Id = x.Id,
                Name = x.Name,
                Type = (LocationType)x.Kind,
                IsGlobalId = x.IsGlobalId,
            }).ToList();
        }

        return new List<Location>(0);
    }

    public async Task<IList<Location>> GetLocationsByGpsAsync(LocationRequest request)
    {
        // All flags start false and the loop below switches on only the requested ones.
        var maasRequest = new LocationsByGpsRequest()
        {
            Longitude = request.Longitude,
            Latitude = request.Latitude,
            IncludeAddress = false,
            IncludeStop = false,
            IncludePoi = false,
        };

        // Types other than the three handled are ignored, and repeated entries only set the same
        // flag again.
        foreach (LocationType item in request.IncludeTypes)
        {
            switch (item)
            {
                case LocationType.Station:
                    maasRequest.IncludeStop = true;
                    break;
                case LocationType.Address:
                    maasRequest.IncludeAddress = true;
                    break;
                case LocationType.PointOfInterest:
                    maasRequest.IncludePoi = true;
                    break;
            }
        }

        var result = await fahrplanAuskunftGrpcClient.GetLocationsByGpsAsync(maasRequest);

        // Unlike text search, a server error is swallowed and yields an empty list.
        if (result?.ErrorMessage != null)
        {
            return new List<Location>(0);
        }

        if (result?.LocationResults != null)
        {
            return result.LocationResults.Select(x => new Location
            {
                Id = x.Id,
                Name = x.Name,
                Type = (LocationType)x.Kind,
            }).ToList();
        }

        return new List<Location>(0);
    }
}
