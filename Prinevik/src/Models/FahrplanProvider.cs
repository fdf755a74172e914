namespace Prinevik.Models;

/// <summary>
/// The timetable system that answers trip requests.
/// </summary>
public enum FahrplanProvider
{
    Trias,
    MentzMobility
}
