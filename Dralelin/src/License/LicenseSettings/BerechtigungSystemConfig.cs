/*
 * Flattens the permission token configuration into pairs of permission token and UI group token.
 */
using Briraria.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.License.LicenseSettings
{
	/// <inheritdoc cref="IBerechtigungSystemConfig"/>
	public sealed class BerechtigungSystemConfig : IBerechtigungSystemConfig
	{
		/// <inheritdoc cref="IBerechtigungSystemConfig.BerechtigungTokens" path="//*"/>
		public string[] BerechtigungTokens { get; set; }
		/// <summary>
		/// Berechtigungs-Tokens für UI-Gruppen
		/// </summary>
		public IDictionary<string, string[]> BerechtigungTokensForUIGroup { get; set; } // new { "UIGroupToken" = new [] { "berechtigungsToken", ...}, ...}

		public (string BerechtigungsToken, string UIGruppenToken)[] GetConfig()
		{
			// When IsNullOrEmpty reports the group map as unset, each plain token is paired with a
			// null group, and a null BerechtigungTokens then throws. Otherwise only the map is
			// used and BerechtigungTokens is ignored. For example, the map {G1: [a, b]} gives the
			// pairs (a, G1) and (b, G1).
			if (BerechtigungTokensForUIGroup.IsNullOrEmpty())
			{
				return BerechtigungTokens.Select(berechtigungToken => (berechtigungToken, (string) null))
										 .ToArray();
			}
			else
			{
				return BerechtigungTokensForUIGroup.SelectMany(uigroup => uigroup.Value.Select(berechtigungToken => (berechtigungToken, uigroup.Key)))
												   .ToArray();
			}
		}
	} // BerechtigungSystemConfig
}
