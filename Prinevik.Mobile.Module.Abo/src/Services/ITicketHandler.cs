/*
 * Contract for loading an account's Abo data, permissions and valid contracts, converting ticket
 * results into AboTicket objects, storing them for an account and removing all data from the
 * device; AboService implements it when the GRPC feature is off.
 */
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Services.Ticket;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Abo.Services
{
    public interface ITicketHandler
    {
        Task<IList<AboDaten>> GetAboDaten(Account account);

        Task<IList<AboDaten>> GetBerechtigungenForAccount(Account account, bool lookForInactiveTickets = false);

        void DeleteAllDataFromDevice();

        IList<AboTicket> ConvertTickets(List<TicketResult> tickets);

        void AddTickets(Account account, IList<AboTicket> tickets);

        Task<IList<AboDaten>> GetGueltigeVertraegeForAccount(Account account);
    }
}
