/*
 * Pairs a list of Erlagschein packages with a list of pools, both serialized by property name, and
 * can copy itself.
 */
using System.Collections.Generic;
using System.Linq;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Scheine.Erlagscheine
{
    /// <summary>
    /// Contrainer für Auswahlmengen bei Erlagscheinpaketen
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public sealed class ErlagscheinPaketPoolZuweisung : ICloner<ErlagscheinPaketPoolZuweisung>
    {
        public List<ErlagscheinPaket> Pakete { get; set; }
        public List<ScheinePool> Pools { get; set; }

        /// <summary>
        /// Each list is copied by deep-cloning every element; a null list stays null, and a null
        /// element would throw a NullReferenceException.
        /// </summary>
        public ErlagscheinPaketPoolZuweisung DeepClone()
        {
            return new()
                   {
                       Pakete = Pakete?.Select((ErlagscheinPaket paket) => paket.DeepClone()).ToList(),
                       Pools = Pools?.Select((ScheinePool pool) => pool.DeepClone()).ToList(),
                   };
        }
    }
}
