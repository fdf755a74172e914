/*
 * Messenger messages that each carry one value: a scan result, a refresh flag for tickets or
 * Vertraege, or a list of ticket results.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Ticket;

namespace Prinevik.Mobile.Messages;

public sealed class ScanMessage(ScanResult value) : ValueChangedMessage<ScanResult>(value)
{
}


public sealed class TicketRefreshIfNeededMessage(bool refresh) : ValueChangedMessage<bool>(refresh)
{
}


public sealed class VertraegeToRefreshMessage(bool refresh) : ValueChangedMessage<bool>(refresh)
{
}

public sealed class TicketsToRefreshMessage(bool refresh) : ValueChangedMessage<bool>(refresh)
{
}

public sealed class TicketPurchasedMessage(List<TicketResult> ticketResults) : ValueChangedMessage<List<TicketResult>>(ticketResults)
{
}
