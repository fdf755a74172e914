namespace Prinevik.Mobile.CustomControls.Services;

public static class Constants
{
    /// <summary>
    /// An item with a row version; value comparisons leave RV out.
    /// </summary>
    public interface IRelativeValue
    {
        byte[] RV { get; }
    }
}
