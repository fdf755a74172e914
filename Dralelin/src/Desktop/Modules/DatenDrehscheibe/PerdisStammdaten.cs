/*
 * Bundles the DienstArt, AuftragsArt and Qualifikation arrays into one object. Each array property
 * stays null until it is assigned.
 */
using Dralelin.Modules.Perdis;


namespace Dralelin.Desktop.Modules.DatenDrehscheibe
{
    /// <summary>
    /// Perdis Stammdaten
    /// </summary>
    public sealed class PerdisStammdaten
    {
        public DienstArt[] DienstArten { get; set; } = default!;

        public AuftragsArt[] AuftragsArten { get; set; } = default!;

        public Qualifikation[] Qualifikationen { get; set; } = default!;
    }
}
