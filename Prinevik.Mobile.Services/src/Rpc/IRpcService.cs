/*
 * Supplies the RPC client used for calls and sends logs asynchronously.
 */
using System.Threading.Tasks;

using Dralelin.Communication;


namespace Prinevik.Mobile.Services.Rpc;

public interface IRpcService
{
	IDralelinRpcClient GetRpcClient();

	Task SendLogs();
}
