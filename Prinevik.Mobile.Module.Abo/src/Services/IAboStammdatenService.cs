/*
 * Contract for loading the subscription master data, implemented by AboStammdatenService.
 */
namespace Prinevik.Mobile.Module.Abo.Services;

using System.Threading.Tasks;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

public interface IAboStammdatenService
{
    Task<AboOnlineAppStammdaten> GetStammdaten();
}
