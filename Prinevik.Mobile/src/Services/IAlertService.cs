/*
 * Contract for showing popups; only the confirmation variant returns a bool, while the others just
 * complete.
 */
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services
{
    public interface IAlertService
    {
        Task DisplayPopup(string title, string message);
        Task DisplaySuccessPopup(string title, string message);
        Task<bool> DisplayConfirmationPopup(string title, string message);
    }
}
