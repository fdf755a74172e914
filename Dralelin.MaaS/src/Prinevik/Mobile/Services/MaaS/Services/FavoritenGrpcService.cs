/*
 * Manages connection favorites, which are saved trip requests identified by alias, through the
 * customer favorites gRPC client, and keeps an in-memory list of them. GetAllVerbindungFavoriten
 * fills the list from the server on its first call with an account and returns it directly
 * afterwards. Create, update and delete adjust the list only after the server reports success.
 * Single lookups check the list first and ask the server only on a miss. The list and flag belong
 * to the instance and are not keyed by account.
 */
using Dralelin.MaaS.Service;
using Dralelin.MaaS.Service.FahrplanAuskunft;
using Dralelin.MaaS.Service.KundenFavoriten;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Briraria.Collections;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Prinevik.Mobile.Models;
using StringValue = Dralelin.MaaS.Service.KundenFavoriten.StringValue;

namespace Prinevik.Mobile.Services.MaaS.Services;

public sealed class FavoritenGrpcService : IFavoritenGrpcService
{
    private readonly ProtoKundenFavoriten.ProtoKundenFavoritenClient client;
    private readonly IAuthorization authorization;
    /// <summary>
    /// Set once the full list has been fetched; nothing in this class resets it.
    /// </summary>
    private bool initialized = false;
    /// <summary>
    /// Entries added here before initialization are replaced when GetAllVerbindungFavoriten loads
    /// the server list.
    /// </summary>
    private List<VerbindungFavorit> verbindungFavoritenCache = new();

    public FavoritenGrpcService(ProtoKundenFavoriten.ProtoKundenFavoritenClient client, IAuthorization authorization)
    {
        Assert.NotNull(client, nameof(client));
        Assert.NotNull(authorization, nameof(authorization));

        this.client = client;
        this.authorization = authorization;
    }

    public async Task<CreateVerbindungFavoritResponse> CreateVerbindungFavorit(Prinevik.Mobile.Models.Account account, string alias, int sortOrder, TripRequest verbindung)
    {
        var headers = await authorization.CreateHeaderAsync(account);

        var favorit = new VerbindungFavorit()
        {
            Alias = alias,
            SortOrder = sortOrder,
            Typ = FavoritenTyp.FtVerbindungFavoriten,
            TripRequest = verbindung
        };

        var request = new WriteVerbindungFavoritRequest
        {
            VerbindungFavorit = favorit,
        };

        var response = await client.CreateVerbindungFavoritAsync(request, headers);

        // Success is read from the nested Response result; on failure the cache stays unchanged.
        if (response.Response.Result)
        {
            verbindungFavoritenCache.Add(favorit);
        }

        return response;
    }

    public async Task<VerbindungFavorit?> GetVerbindungFavorit(Prinevik.Mobile.Models.Account account, string alias)
    {
        VerbindungFavorit? response = null;
        // Matching uses string.Equals, which is ordinal and case-sensitive.
        if (!verbindungFavoritenCache.IsNullOrEmpty())
        {
            response = verbindungFavoritenCache.Find(p => p.Alias.Equals(alias));
        }

        if (response == null)
        {
            var headers = await authorization.CreateHeaderAsync(account);
            var request = new StringValue() { Value = alias };
            // The server's answer is returned without being added to the cache.
            response = await client.GetVerbindungFavoritAsync(request, headers);
        }

        return response;
    }

    public async Task<List<VerbindungFavorit>> GetAllVerbindungFavoriten(Prinevik.Mobile.Models.Account account)
    {
        // A null account yields a new empty list and leaves the cache untouched.
        if (account != null)
        {
            if (initialized)
            {
                // Returns the cache object itself, so changes by the caller change the cache.
                return verbindungFavoritenCache;
            }
            var headers = await authorization.CreateHeaderAsync(account);
            VerbindungFavoriten response = await client.GetAllVerbindungFavoritAsync(new Empty(), headers);
            verbindungFavoritenCache = response.VerbindungFavoriten_.ToList();
            initialized = true;
            // The first call returns a separate copy, not the cache list.
            return response.VerbindungFavoriten_.ToList();
        }

        return new List<VerbindungFavorit>();
    }

    public async Task<BoolResponse> UpdateVerbindungFavorit(Prinevik.Mobile.Models.Account account, string alias, int sortOrder, TripRequest verbindung)
    {
        var headers = await authorization.CreateHeaderAsync(account);

        var favorit = new VerbindungFavorit()
        {
            Alias = alias,
            SortOrder = sortOrder,
            Typ = FavoritenTyp.FtVerbindungFavoriten,
            TripRequest = verbindung
        };

        var request = new WriteVerbindungFavoritRequest
        {
            VerbindungFavorit = favorit,
        };

        var response = await client.UpdateVerbindungFavoritAsync(request, headers);

        // The old entry is removed and the new one appended, so for a cache [A, B, C], updating A
        // gives [B, C, A'] regardless of SortOrder.
        if (response.Result)
        {
            int cachedFavoritIdx = verbindungFavoritenCache.FindIndex(p => p.Alias.Equals(alias));
            if (cachedFavoritIdx >= 0)
            {
                verbindungFavoritenCache.RemoveAt(cachedFavoritIdx);
            }
            verbindungFavoritenCache.Add(favorit);
        }

        return response;
    }

    public async Task<BoolResponse> DeleteVerbindungFavorit(Prinevik.Mobile.Models.Account account, string alias)
    {
        var headers = await authorization.CreateHeaderAsync(account);
        var request = new StringValue() { Value = alias };
        var response = await client.DeleteVerbindungFavoritAsync(request, headers);
        // Only the first cached entry with that alias is removed.
        if (response.Result)
        {
            int cachedFavoritIdx = verbindungFavoritenCache.FindIndex(p => p.Alias.Equals(alias));
            if (cachedFavoritIdx >= 0)
            {
                verbindungFavoritenCache.RemoveAt(cachedFavoritIdx);
            }
        }

        return response;
    }
}
