/*
 * One history entry stored with MessagePack. The Key numbers fix each member's position, so
 * renumbering them breaks data written earlier. It records a time, a DML command, the session
 * context and the column values.
 */
namespace Dralelin.Modules.History
{
    #region using directives

    using System;
    using System.Globalization;
    using System.Linq;

    using Dralelin.Infrastructure.Database;
    using Dralelin.Infrastructure.Database.UnitOfWork;

    using MessagePack;

    #endregion

    [MessagePackObject]
    public sealed class HistoryRecord
    {
        [Key(0)]
        public int Id { get; set; }

        [Key(1)]
        public DateTime TimeStamp { get; set; }

        [Key(2)]
        public DmlAction Command { get; set; }

        [Key(3)]
        public DatabaseSessionContext SessionContext { get; set; }

        [Key(4)]
        public TextDataParameter[] TableColumnValues { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} vom {1}", Command, TimeStamp);
        }

        /// <summary>
        /// Returns the first column whose ParameterName matches exactly (ordinal, case-sensitive).
        /// First throws InvalidOperationException when no column matches, and a null
        /// TableColumnValues throws as well.
        /// </summary>
        public TextDataParameter this[string columnName] => TableColumnValues.First(cv => string.Equals(cv.ParameterName, columnName, StringComparison.Ordinal));
    }
}
