using Briraria.Domain;

namespace Dralelin.Modules.BenutzerTELVILIA;

/// <summary>
/// Group entry referenced by BenutzerTELVILIAData.GruppeId.
/// </summary>
public sealed class Gruppen 
{		
    public int Id { get; set; }		
    public string Bezeichnung { get; set; }		
}		
