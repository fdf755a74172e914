namespace Dralelin
{
	/// <summary>Defines execution environment for Dralelin server.</summary>
	public enum DralelinUmgebung
	{
		/// <summary>
		/// Default value of the enum, so an unset environment reads as None.
		/// </summary>
		None,
		/// <summary>Debug-Umgebung des Herstellers</summary>
		DalmevelDebug,
		/// <summary>Test-Umgebung des Herstellers</summary>
		DalmevelTest,
		/// <summary>Test-Umgebung beim Kunden</summary>
		KundeTest,
		/// <summary>Integrations-Umgebung beim Kunden</summary>
		KundeIntegration,
		/// <summary>Produktiv-Umgebung beim Kunden</summary>
		KundeProd
	}
}
