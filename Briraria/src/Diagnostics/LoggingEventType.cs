/*
 * Five log levels with implicit values, from Debug = 0 up to Fatal = 4.
 */
namespace Briraria.Diagnostics;

public enum LoggingEventType
{
    Debug,
    Information,
    Warning,
    Error,
    Fatal
}
