/*
 * Resolves permission tokens from the licence configuration to Berechtigung objects, using a
 * mapping loaded once in the constructor. GetBerechtigungen looks up each (token, uiGroup) pair
 * through GetBerechtigung, logs one warning for all unknown tokens and returns the found entries
 * in input order.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using Briraria;
using Dralelin.Infrastructure.Configuration;
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.Authorization
{
	/// <summary>
	/// Service, welcher die Berechtigungs- bzw. Feature-Konfiguration enthält
	/// </summary>
	public sealed class BerechtigungService : IBerechtigungService
	{
		private readonly IDictionary<string, Berechtigung> berechtigungen;
		private readonly ILog log = LogManager.GetLog(typeof(BerechtigungService));

		public BerechtigungService()
		{
			berechtigungen = Berechtigungen.GetAllMappings();
		}

		/// <summary>
		/// Unknown tokens are dropped rather than failing the call; an empty config yields an empty
		/// array and no warning.
		/// </summary>
		public Berechtigung[] GetBerechtigungen((string token, string uiGroup)[] berechtigungConfig)
		{
			Assert.NotNull(berechtigungConfig, "berechtigungConfig");

			var berechtigungen = berechtigungConfig
				.Select(config => (config.token, berechtigung: GetBerechtigung(config.token, config.uiGroup)))
				.ToArray();

			var missingTokens = berechtigungen
				.Where(berechtigung => berechtigung.berechtigung == null)
				.Select(berechtigung => berechtigung.token);

			if (missingTokens.Any())
			{
				// Tokens a and b give ` "a", "b"`, so the message reads Token "a", "b".
				string missingInformation = string.Join(',', missingTokens.Select(token => " \"" + token + "\""));
				log.Warn($"Beim Laden der Berechtigungen aus der Lizenz wurde keine passenden Berechtigungen zu den Token{missingInformation} gefunden.");
			}

			return berechtigungen
				.Where(berechtigung => berechtigung.berechtigung != null)
				.Select(berechtigung => berechtigung.berechtigung!)
				.ToArray();
		}

		/// <summary>
		/// Returns null for an unmapped token, otherwise stamps token and UI group onto the found
		/// entry.
		/// </summary>
		private Berechtigung? GetBerechtigung(string bererechtigungToken, string uigroup)
		{
			var berechtigung = berechtigungen.GetValueOrDefaultNull(bererechtigungToken);
			if (berechtigung != null)
			{
				berechtigung.Token = bererechtigungToken;
				berechtigung.UIGroup = uigroup;
				if (bererechtigungToken == "mt_Login")
				{
					berechtigung.MobilesTerminalLogin = true;
				}
			}
			return berechtigung;
		}
	}
}
