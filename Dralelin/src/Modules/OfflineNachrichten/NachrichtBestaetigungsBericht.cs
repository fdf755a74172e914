/*
 * Groups a list of message confirmations into one report object.
 */
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.OfflineNachrichten;

public sealed class NachrichtBestaetigungsBericht
{
    public List<NachrichtBestaetigung> Bestaetigungen { get; set; }
}
