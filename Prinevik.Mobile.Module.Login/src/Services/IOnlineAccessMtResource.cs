using Dralelin.Modules.Benutzerverwaltung;

namespace Prinevik.Mobile.Module.Login.Services
{
    /// <summary>
    /// The server's Benutzerverwaltung resource for online (MT) accounts; its method names are the RPC method names.
    /// </summary>
    public interface IOnlineAccessMtResource
    {
        RegisterMtAccountResponse ChangeMtAccountPasswordAndResetValidDates(ChangePasswordRequest passwordRequest);
    }
}
