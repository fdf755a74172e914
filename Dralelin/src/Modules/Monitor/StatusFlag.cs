/*
 * Monitor status flag; None is 0, so an unset flag is neither Ok nor Error.
 */
namespace Dralelin.Modules.Monitor
{
    public enum StatusFlag
    {
        None,
        Ok,
        Warning,
        Error,
    }
}
