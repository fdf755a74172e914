using Dralelin.MaaS.Service.FahrplanAuskunft;
using Dralelin.MaaS.Service.KundenFavoriten;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Services.MaaS.Services;

/// <summary>
/// defines all rest endpoint calls for customer favorites.
/// </summary>
public interface IFavoritenGrpcService
{
    /// <summary>
    /// POST - KundenFavoriten/CreateVerbindungFavorit
    /// </summary>
    Task<CreateVerbindungFavoritResponse> CreateVerbindungFavorit(Account account, string alias, int sortOrder,
        TripRequest verbindung);

    /// <summary>
    /// GET - KundenFavoriten/GetVerbindungFavoriten
    /// </summary>
    Task<VerbindungFavorit> GetVerbindungFavorit(Account account, string alias);

    /// <summary>
    /// GET - KundenFavoriten/GetAllVerbindungFavoriten
    /// </summary>
    Task<List<VerbindungFavorit>> GetAllVerbindungFavoriten(Account account);

    /// <summary>
    /// GET - KundenFavoriten/UpdateVerbindungFavorit
    /// </summary>
    Task<BoolResponse> UpdateVerbindungFavorit(Account account, string alias, int sortOrder, TripRequest verbindung);

    /// <summary>
    /// GET - KundenFavoriten/DeleteVerbindungFavorit
    /// </summary>
    Task<BoolResponse> DeleteVerbindungFavorit(Account account, string alias);
}
