namespace Dralelin.Modules.Statistik.Export
{
	/// <summary>
	/// Enum für die zur Verfügung stehenden Schriftschnitte. 
	/// Wertbereich steht auf diesen Webseiten zur Verfügung
	/// https://github.com/iTextSharp-LGPL/iTextSharp/blob/2dfdb7020331d50ef8671099ade16128d41ce635/src/core/iTextSharp/text/Font.cs#L1030-L1032
	/// https://learn.microsoft.com/de-de/dotnet/api/system.windows.fontweights?view=windowsdesktop-8.0
	/// Font.BOLD und FontWeights.Bold haben den gleichen Wert: 700
	/// </summary>
	public enum FontWeight
	{
		/// <summary>
		/// Dünn
		/// </summary>
		Thin,
		/// <summary>
		/// Extra Light
		/// </summary>
		ExtraLight,
		/// <summary>
		/// Ultra Light
		/// </summary>
		UltraLight,
		/// <summary>
		/// Light
		/// </summary>
		Light,
		/// <summary>
		/// Normal.
		/// </summary>
		Normal,
		/// <summary>
		/// Regular.
		/// </summary>
		Regular,
		/// <summary>
		/// Medium.
		/// </summary>
		Medium,
		/// <summary>
		/// Demi Bold.
		/// </summary>
		DemiBold,
		/// <summary>
		/// Semi Bold.
		/// </summary>
		SemiBold,
		/// <summary>
		/// Fett-Schrift.
		/// </summary>
		Bold,
		/// <summary>
		/// Extra Bold.
		/// </summary>
		ExtraBold,
		/// <summary>
		/// UltraBold.
		/// </summary>
		UltraBold,
		/// <summary>
		/// Black.
		/// </summary>
		Black,
		/// <summary>
		/// Heavy.
		/// </summary>
		Heavy,
		/// <summary>
		/// Extra Black.
		/// </summary>
		ExtraBlack,
		/// <summary>
		/// Ultra Black.
		/// </summary>
		UltraBlack,
	}
}
