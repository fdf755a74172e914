/*
 * Names the services; only SsoServer is marked as not requiring an API key, and the other members
 * carry no attribute.
 */
namespace Dralelin.Infrastructure.Configuration
{
	public enum DralelinServiceName
	{
		None, Warenkorb, Signierung, FahrplanAuskunft, Payment, TripReservierung, DralelinSso,
		DralelinAccount, DralelinTarif, DralelinServerMonitor, DralelinAboOnline, DralelinFavoriten,
		DralelinStammdaten, ServerMonitorWindowsEndpunkt, DateiUploadServer,
		[DralelinServiceNameAttribute(false)]
		SsoServer
	}
}
