/*
 * Pairs a list of replacement-ticket packages with a list of pools, both serialized by property
 * name, and can copy itself.
 */
using System.Collections.Generic;
using System.Linq;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Scheine.Ersatzfahrscheine
{
    /// <summary>
    /// Contrainer für Auswahlmengen
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public sealed class ErsatzfahrscheinPaketPoolZuweisung : ICloner<ErsatzfahrscheinPaketPoolZuweisung>
    {
        public List<ErsatzfahrscheinPaket> Pakete { get; set; }
        public List<ScheinePool> Pools { get; set; }

        /// <summary>
        /// A null list stays null and a null element would throw; the cloned packages carry no
        /// Account, because the package's own DeepClone does not copy it.
        /// </summary>
        public ErsatzfahrscheinPaketPoolZuweisung DeepClone()
        {
            return new()
                   {
                       Pakete = Pakete?.Select((ErsatzfahrscheinPaket paket) => paket.DeepClone()).ToList(),
                       Pools = Pools?.Select((ScheinePool pool) => pool.DeepClone()).ToList(),
                   };
        }
    }
}
