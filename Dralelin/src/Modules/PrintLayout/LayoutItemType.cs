namespace Dralelin.Modules.PrintLayout
{
    /// <summary>
    /// Aufzählung der Layout Element Typen
    /// </summary>
    public enum LayoutItemType
    {
        /// <summary>
        /// Element unbekannt
        /// </summary>
        None,

        /// <summary>
        /// Element mit statischem Text
        /// </summary>
        Static,

        /// <summary>
        /// Element mit variablem Text
        /// </summary>
        Variable,

        /// <summary>
        /// Element mit einer Bitmap
        /// </summary>
        Bitmap
    }
}
