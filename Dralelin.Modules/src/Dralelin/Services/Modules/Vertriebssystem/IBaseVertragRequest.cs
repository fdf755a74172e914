/*
 * Declares a request contract that returns, as arrays, the contract kinds and contract kind groups
 * it refers to.
 */
using System.ComponentModel.DataAnnotations;
using Dralelin.Modules.VertriebsSystem;
using Newtonsoft.Json;


namespace Dralelin.Services.Modules.Vertriebssystem
{
    public interface IBaseVertragRequest
    {
        VertragsArt[] GetVertragsArten();

        VertragsArtGruppe[] GetVertragsArtGruppen();
    }
}
