/*
 * Request carrying only a vehicle Id; the parameterless constructor leaves it as Guid.Empty.
 */
using System;

namespace Dralelin.Modules.Vkp.Requests
{
    public sealed class MessdatenRequest
    {
        public Guid FahrzeugId { get; set; }
        
        public MessdatenRequest()
        {
            
        }

        public MessdatenRequest(Guid fahrzeugId)
        {
            FahrzeugId = fahrzeugId;
        }
    }
}
