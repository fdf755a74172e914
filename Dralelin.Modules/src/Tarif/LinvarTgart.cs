/*
 * An entry of Linienvariante.LinvarTgarts that links a line variant to a day type and carries the
 * day type's name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;

namespace Dralelin.Modules.Tarif;

public sealed class LinvarTgart : DbEntity<int>
{
    public int LinienvarianteId { get; set; }
    
    public int TagesartId { get; set; }
    
    public int VersionId { get; set; }
    
    public string TagesartBez { get; set; }
}
