/*
 * Contract for a named handler that exports its data as a DataTable.
 */
using System.Data;

namespace Dralelin.Modules.MobileTerminal.Konfiguration.MtFile
{
    public interface ICustomDbFileHandler
    {
        string HandlerName { get; }

        DataTable Export();
    }
}
