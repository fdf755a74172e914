using System;
using System.Threading.Tasks;
using Briraria.Diagnostics;
using Dralelin.Maas.Service.Accounts;
using Google.Protobuf.WellKnownTypes;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.MaaS.Authorization;

namespace Prinevik.Mobile.Module.Services
{
	/// <summary>
	/// Deletes (deactivates) the signed-in user's account on the server.
	/// </summary>
	public sealed class AccountDeactivationService
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(AccountDeactivationService));
		private readonly ProtoAccount.ProtoAccountClient accountGrpcClient;
		private readonly IAuthorization authorization;

		public AccountDeactivationService(ProtoAccount.ProtoAccountClient accountGrpcClient, IAuthorization authorization)
		{
			Assert.NotNull(accountGrpcClient, nameof(accountGrpcClient));
			Assert.NotNull(authorization, nameof(authorization));

			this.accountGrpcClient = accountGrpcClient;
			this.authorization = authorization;
		}

		/// <summary>
		/// False when the server could not be reached or refused; the error is logged.
		/// </summary>
		public async Task<bool> DeactivateAccount(Account account)
		{
			try
			{
				var headers = await authorization.CreateHeaderAsync(account);
				await accountGrpcClient.DeactivateAccountAsync(new Empty(), headers);
				return true;
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Löschen des Accounts", ex);
				return false;
			}
		}
	}
}
