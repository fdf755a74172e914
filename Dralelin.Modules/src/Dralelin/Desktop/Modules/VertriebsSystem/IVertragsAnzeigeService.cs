/*
 * Declares an asynchronous operation that shows a contract by its key, with an overload that also
 * takes a sales area.
 */
using System.Threading.Tasks;
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Desktop.Modules.VertriebsSystem;

public interface IVertragsAnzeigeService
{
    Task VertragAnzeigen(VertragKey vertragKey);

    Task VertragAnzeigen(VertragKey vertragKey, VertriebsBereich vertriebsBereich);
}
