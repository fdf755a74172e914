namespace Dralelin.Communication.Standard.Connections
{
    /// <summary>
    ///     Factory um Connections zum Dralelin aufzubauen.
    /// </summary>
    public interface IConnectionFactory
    {
        /// <summary>
        ///     Liefert zu der übergebenen Konfiguration eine neue Connection.
        /// </summary>
        /// <param name="httpsRequestHelperService">Helper Http Service.</param>
        /// <returns>Eine neue <see cref="IConnection"/>-Instanz.</returns>
        IConnection CreateConnection(IHttpsRequestHelperService httpsRequestHelperService);
    }
}
