/*
 * Purchase contract for an account with a prepare call that takes a possibly null Warenkorb and an
 * accomplish call that takes its own request, each returning its own reply type.
 */
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Warenkorb.Domain;

namespace Prinevik.Mobile.Services.Warenkorb;

public interface IWarenkorbService
{
	Task<PrepareWarenkorbKaufReply> PrepareWarenkorbKauf(Domain.Warenkorb? warenkorb, Models.Account account);

	Task<AccomplishWarenkorbKaufReply> AccomplishWarenkorbKauf(AccomplishWarenkorbKaufRequest accomplishWarenkorbKaufRequest, Models.Account account);
}
