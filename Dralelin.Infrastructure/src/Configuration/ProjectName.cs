/*
 * Lists the project names as implicitly numbered enum members, starting at None = 0.
 */
namespace Dralelin.Infrastructure.Configuration
{
	/// <summary>Defines the ProjectName</summary>
	public enum ProjectName
	{
		/// <summary>
		/// Values follow declaration order, so inserting or reordering members changes the number
		/// of every later member and of any stored numbers.
		/// </summary>
		None, Rentetia, LanmetorIT, KVG, KVGBarcode, KWS, PRIRORIO, SWB, SWBBarcode, JALRIRO, PRIRITOTaxi, PRIRITO, VKP,
		VRRABO, VRREH, DORLERIX, ELVINEX, WL, NVBW, DBRES, BE, RVV, REMOS, RALMEVEL, TAF, INVG, WELRIREX, SDN, ST,
		InitDorrilio, InitKrn, InitMth, InitPab, InitSth, InitUhk, InitVhp, InitEvtenor, CYRIVO, CYRIVOKassa,
		BSST, BSSTKassa, BSSA, BSSAKassa, BSSS, BSSSKassa, VVO, ICG, TPS, DE, DTS, INVGABO, GARLEVAN, UHK,
		PABABO, Support, SWS, GVB, GVBABO, NVG, WB, PRG, REVG, SVE, CHAM, SWH, ETSMP, KVB, WLM, BVG,
		OM, VHP, SingleSignOn, ServerMonitor, DokumentenArchiv, STWN, ApiGateway,
		ServerMonitorWindowsEndpunkt, DralelinIntegrationTest, DateiUploadServer
	}
}
