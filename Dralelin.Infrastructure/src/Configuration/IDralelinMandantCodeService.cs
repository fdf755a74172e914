namespace Dralelin.Infrastructure.Configuration
{
	public interface IDralelinMandantCodeService
	{
		/// <summary>
		/// Liefert den Mandant-String des Mandanten.
		/// </summary>
		string Mandant { get; }
	}
}
