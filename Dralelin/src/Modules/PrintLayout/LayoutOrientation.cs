namespace Dralelin.Modules.PrintLayout
{
    /// <summary>
    /// Ausrichtung des Layouts.
    /// </summary>
    public enum LayoutOrientation
    {
        /// <summary>
        /// Vertikales Layout.
        /// </summary>
        Vertical,

        /// <summary>
        /// Horizontales Layout wobei die Sichtweise über links nach rechts erfolgt.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Horizontales Layout wobei die Sichtweite über rechts nach links ist.
        /// </summary>
        HorizontalUpsideDowwn
    }
}
