/*
 * Contract for asynchronously loading the Abo master data as one object.
 */
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Abo.Services;

public interface IAboStammdatenService
{
    Task<AboOnlineAppStammdaten> GetStammdaten();
}
