namespace Dralelin.Infrastructure.Configuration
{
	public interface IDralelinProjectNameService
	{
		/// <summary>
		/// Liefert den ProjectNameType des Mandanten.
		/// </summary>
		ProjectName ProjectName { get; }
	}
}
