using System;

namespace Briraria.Domain
{
    /// <summary>
    /// Base of the shift operation records that IBetriebRepository closes: Ende stays null while the record is open.
    /// </summary>
    public abstract class SchichtBetriebStructure
    {
        public DateTime? Ende { get; set; }
    }
}
