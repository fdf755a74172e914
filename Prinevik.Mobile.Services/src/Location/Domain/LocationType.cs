/*
 * Kinds of location a result can be, with Undefined as the zero default.
 */
namespace Prinevik.Mobile.Services.Location.Domain;
public enum LocationType
{
    Undefined,
    Station,
    Address,
    PointOfInterest,
    Position
}
