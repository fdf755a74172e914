/*
 * Declares a password change call taking a request and returning a success flag.
 */
using Dralelin.Modules.Benutzerverwaltung;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Login.Services
{
    public interface IPasswordService
    {
        Task<bool> ChangePassword(ChangePasswordRequest passwordRequest);
    }
}
