/*
 * Holds one block reason as a code and a description, both empty rather than null until set.
 */
using System.ComponentModel;

namespace Dralelin.Shared.Domain;

public sealed class KontoVerbindungSperrgrundRuecklastschriftOverview : DbEntity
{
    [DisplayName("Id")]
    public string CodeId { get; set; } = string.Empty;
        
    public string Bezeichnung { get; set; } = string.Empty;
}
