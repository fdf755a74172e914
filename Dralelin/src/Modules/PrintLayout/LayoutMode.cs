namespace Dralelin.Modules.PrintLayout
{
    /// <summary>
    /// Aufzählung der verschiedene Layout Modus
    /// </summary>
    public enum LayoutMode
    {
        /// <summary>
        /// Grafik-Layout
        /// </summary>
        Graphics,

        /// <summary>
        /// Textdefault-Layout 
        /// </summary>
        TextDefault,

        /// <summary>
        /// TrueType-Layout
        /// </summary>
        Ttf
    }
}
