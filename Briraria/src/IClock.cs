/*
 * Supplies local time, UTC time and today's date through an implementation rather than reading
 * DateTime directly.
 */
namespace Briraria;

public interface IClock
{
    DateTime Now { get; }
    DateTime UtcNow { get; }
    DateTime Today { get; }
}
