/*
 * History query by module name and table name, as strings, with an optional date range; the
 * parameterless constructor leaves all values null.
 */
namespace Dralelin.Modules.History
{
    #region Using directives

    using System;

    #endregion

    public sealed class HistoryRequest
    {
        public string ModuleName { get; set; }

        public string TableName { get; set; }

        public DateTime? VonDatum { get; set; }

        public DateTime? BisDatum { get; set; }

        public HistoryRequest()
        {
        }

        public HistoryRequest(string moduleName, string tableName, DateTime? vonDatum, DateTime? bisDatum)
        {
            ModuleName = moduleName;
            TableName = tableName;
            VonDatum = vonDatum;
            BisDatum = bisDatum;
        }
    }
}
