/*
 * Pairs an integer Id with its Bezeichnung text and holds no logic.
 */
using Briraria.Domain;

namespace Dralelin.Modules.BenutzerMandant;

public sealed class Gruppen 
{		
    public int Id { get; set; }		
    public string Bezeichnung { get; set; }		
}		
