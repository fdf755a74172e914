/*
 * Loads the subscription master data, preferring the copy in the device store. A server request is
 * made only when nothing usable is stored, and its result is then written to the store. Once
 * stored data has Einstellungen, later calls return it without contacting the server.
 */
namespace Prinevik.Mobile.Module.Abo.Services;

using System;
using System.Threading.Tasks;
using Dralelin.Communication;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Briraria.Diagnostics;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Rpc;

public sealed class AboStammdatenService : IAboStammdatenService
{
    private readonly IDralelinRpcClient client;
    private readonly IDataProvider dataProvider;
    private static readonly ILog Log = LogManager.GetLog(typeof(AboStammdatenService));

    public AboStammdatenService(IRpcService client, IDataProvider dataProvider)
    {
        this.client = client.GetRpcClient();
        this.dataProvider = dataProvider;
    }

    public async Task<AboOnlineAppStammdaten> GetStammdaten()
    {
        try
        {
            // Lade Stammdaten aus dem lokalen Speicher
            var storedStammdaten = await this.dataProvider.GetStoredData<AboOnlineAppStammdaten>();
            // Stored data without Einstellungen counts as missing, so a partial copy also leads to
            // a new request.
            if (storedStammdaten?.Einstellungen == null)
            {
                // Lade die Stammdaten vom Server
                var result = await Task.Run(() => this.client.Get<AboOnlineAppStammdaten>(DralelinModule.Vertriebssystem_Abo_Online_App, "GetStammdaten", 15000));
                // The result is written before it is returned, so the next call can be answered
                // from the store.
                await this.dataProvider.SetStoredData(result); // Speichere die Stammdaten lokal
                return result;
            }
            else
            {
                return storedStammdaten;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Stammdaten Request", ex);
            // Errors while reading, fetching or storing all end here and give null.
            return null;
        }
    }
}
