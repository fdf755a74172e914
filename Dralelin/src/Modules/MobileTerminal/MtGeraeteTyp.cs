#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Mt-Gerätetyp- Verfügung.
    /// </summary>
    public sealed class MtGeraeteTyp: CodeLongTextEntity<string>
    {
    }
}
