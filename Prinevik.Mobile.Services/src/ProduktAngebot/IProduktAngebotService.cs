/*
 * Validates a possibly null Gutschein for an account and returns a GutscheinResponse
 * asynchronously.
 */
using System.Threading.Tasks;

using Prinevik.Mobile.Services.ProduktAngebot.Domain;

namespace Prinevik.Mobile.Services.ProduktAngebot;

public interface IProduktAngebotService
{
	Task<GutscheinResponse> ValidateGutscheincode(Gutschein? gutschein, Models.Account account);
}
