/*
 * Input naming the duty and the payment terminal to bind to it.
 */
using Dralelin.Modules.WL.Dienstplan;
using System;

namespace Dralelin.Modules.WL.PayTerminal;

public sealed class PayTerminalBindungsContext
{
	public required DienstKey DienstKey { get; set; }
	public required Guid PayterminalId { get; set; }
}
