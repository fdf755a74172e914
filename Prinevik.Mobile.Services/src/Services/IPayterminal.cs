/*
 * Payment terminal contract that connects by terminal id, runs purchase, credit and reversal
 * transactions, and reports its state as a string through CurrentState and StateChanged.
 */
using System;
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Domain;

namespace Prinevik.Mobile.Services.Services;

public interface IPayterminal
{
	public Task Connect(string terminalId);
	public Task Disconnect();
	/// <summary>
	/// Amounts are whole cents, so 12.50 is passed as 1250.
	/// </summary>
	public Task<TransactionResult> Purchase(int amountInCents);
	public Task<TransactionResult> Credit(int amountInCents);
	public Task<TransactionResult> Reversal(string transactionId);
	public Task Balance();	
	public void Cancel();
	public string CurrentState { get; }

	event EventHandler<string> StateChanged;
}
