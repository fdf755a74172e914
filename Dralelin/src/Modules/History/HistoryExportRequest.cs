/*
 * Requests a history export for one module and table, with an optional From and To date; null
 * leaves that side of the range open.
 */
namespace Dralelin.Modules.History
{
    #region Using directives

    using System;

    #endregion

    public sealed class HistoryExportRequest
    {
        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public ModuleEntry Module { get; set; }

        public TableEntry Table { get; set; }

        public HistoryExportRequest()
        {
        }

        public HistoryExportRequest(ModuleEntry module, TableEntry table, DateTime? from, DateTime? to)
        {
            Module = module;
            Table = table;
            From = from;
            To = to;
        }
    }
}
