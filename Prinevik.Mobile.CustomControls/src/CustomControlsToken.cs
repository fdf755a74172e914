/*
 * String constants, one for each control area (DatePicker, Entry, Popups, TabBar), each held in
 * its own nested static class as Token.
 */
namespace Prinevik.Mobile.CustomControls;

public static class CustomControlsToken
{
    public static class DatePicker
    {
        public const string Token = "DatePicker";
    }

    public static class Entry
    {
        public const string Token = "Entry";
    }

    public static class Popups
    {
        public const string Token = "Popups";
    }

    public static class TabBar
    {
        public const string Token = "TabBar";
    }
}
