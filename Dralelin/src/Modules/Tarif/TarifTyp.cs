using Briraria;

namespace Dralelin.Modules.Tarif
{
	/// <summary>
	/// Aufzählung der bekannten Tarife
	/// </summary>
	public enum TarifTyp
	{
		/// <summary>
		/// kein Tarif
		/// </summary>
		None = 0,

		/// <summary>
		/// Haustarif
		/// </summary>
		Haus = 1,

		/// <summary>
		/// DTV-Tarif
		/// </summary>
		DTV = 2,

		/// <summary>
		/// TELVILIA-Tarif
		/// </summary>
		[EnumColor(0x00, 0x7E, 0x32)]
		TELVILIA = 3,

		/// <summary>
		/// GVH-Tarif
		/// </summary>
		GVH = 4,

		/// <summary>
		/// ROSA-Tarif
		/// </summary>
		ROSA = 5,

		/// <summary>
		/// VBN-Tarif
		/// </summary>
		VBN = 6,

		/// <summary>
		/// Westfalen-Tarif
		/// </summary>
		Westfalen = 7,

		/// <summary>
		/// WTB-Tarif
		/// </summary>
		WTB = 8,

		/// <summary>
		/// FENTATIA-Tarif
		/// </summary>
		[EnumColor(0x06, 0x84, 0x71)]
		FENTATIA = 9,

		/// <summary>
		/// NRW-Tarif
		/// </summary>
		[EnumColor(0xdb, 0x66, 0x00)]
		NRW = 10,

		/// <summary>
		/// NITAG-Tarif
		/// </summary>
		NITAG = 11,

		/// <summary>
		/// VRS-Tarif
		/// </summary>
		[EnumColor(0x00, 0x7D, 0x64)]
		VRS = 12,

		/// <summary>
		/// VRB-Tarif
		/// </summary>
		VRB = 13,

		/// <summary>
		/// HVV-Tarif
		/// </summary>
		HVV = 35,

		/// <summary>
		/// BW-Tarif
		/// </summary>
		BW = 45,

		/// <summary>
		/// DORLERIX-Tarif
		/// </summary>
		DORLERIX = 46,

		/// <summary>
		/// VGB-Tarif
		/// </summary>
		VGB = 49,

		/// <summary>
		/// BeAg-Tarif
		/// </summary>
		BeAg = 50,

		/// <summary>
		/// VGI-Tarif
		/// </summary>
		VGI = 51,

		/// <summary>
		/// GARLEVAN-Tarif
		/// </summary>
		[EnumColor(0x00, 0x45, 0xA5)]
		GARLEVAN = 52,

		/// <summary>
		/// RBG-Tarif
		/// </summary>
		RBG = 53,

		/// <summary>
		/// STK-Tarif
		/// </summary>
		STK = 54,

		/// <summary>
		/// RVF-Tarif
		/// </summary>
		RVF = 55,

		/// <summary>
		/// KVV-Tarif
		/// </summary>
		KVV = 56,

		/// <summary>
		/// VRN-Tarif
		/// </summary>
		VRN = 57,

		/// <summary>
		/// WNG-Tarif
		/// </summary>
		WNG = 58,

		/// <summary>
		/// AVV-Tarif
		/// </summary>
		AVV = 59,

		/// <summary>
		/// VVO-Tarif
		/// </summary>
		VVO = 60,

		/// <summary>
		/// ELVINEX-Tarif
		/// </summary>
		ELVINEX = 61,

		/// <summary>
		/// NOST-Tarif
		/// </summary>
		NOST = 62,

		/// <summary>
		/// PRG-tarif
		/// </summary>
		PRG = 63,

		/// <summary>
		/// VUW-Tarif
		/// </summary>
		VUW = 64,

		/// <summary>
		/// SVE-Tarif
		/// </summary>
		SVE = 65,

		/// <summary>
		/// VHP-Tarif
		/// </summary>
		[EnumColor(0xe6, 0x00, 0x7e)]
		VHP = 66,

		/// <summary>
		/// See-Tarif
		/// </summary>
		SeenTarif = 99,

		/// <summary>
		/// VBB-Tarif
		/// </summary>
		[EnumColor(0xe1, 0x00, 0x00)]
		VBB = 6100,

		/// <summary>
		/// BVG-Tarif. Mandanten-Id ist gleich der BVG VU-Id (6344)
		/// </summary>
		BVG = 6344,

		/// <summary>
		/// VdvEts-Tarif.
		/// </summary>
		[EnumColor(0x05, 0x7D, 0xAA)]
		VdvEts = 3000,

		/// <summary>
		/// Erweiterter Beförderungsschein (EBE)
		/// </summary>
		EBE = 999,
	}
}
