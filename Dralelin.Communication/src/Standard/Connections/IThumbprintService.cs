namespace Dralelin.Communication.Standard.Connections;

/// <summary>
/// Abfrage der vertrauenswürdigen Thumbprints.
/// </summary>
public interface IThumbprintService
{
    /// <summary>
    /// Thumbprints für Server, die als gültig angesehen werden.
    /// </summary>
    /// <returns>Array der Thumbprints</returns>
    string[] GetThumbprints();
}
