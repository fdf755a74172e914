using System.Collections.Generic;

namespace Dralelin.Modules.PrintLayout.Config
{
    /// <summary>
    /// Schnittstelle für die Konfiguration der Belegdesigners
    /// </summary>
    public interface IPrintLayoutEditorFeatureConfig
    {
        /// <summary>
        /// Liste der Umgebungstypen, die im Designer selektiert werden können
        /// </summary>
        List<UmgebungTyp> UmgebungsTypen { get; }
    }
}
