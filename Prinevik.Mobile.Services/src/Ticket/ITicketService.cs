/*
 * Fetches the list of tickets for an account asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Ticket;

public interface ITicketService
{
	Task<List<TicketResult>> GetTickets(Models.Account account);
}
