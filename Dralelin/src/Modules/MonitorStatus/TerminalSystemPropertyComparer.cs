/*
 * Orders properties by Id alone using ordinal comparison; Key, Value and ImportDate never affect
 * the order.
 */
using System.Collections.Generic;

namespace Dralelin.Modules.MonitorStatus
{
    public sealed class TerminalSystemPropertyComparer: IComparer<TerminalSystemProperty>
    {

        public int Compare(TerminalSystemProperty x, TerminalSystemProperty y)
            => string.CompareOrdinal(x.Id, y.Id);

    }
}
