/*
 * Defines the tractor unit's identifiers and an exceedance entry that carries its dimension type
 * and Quader, with its own text form and a narrow equality check.
 */
using System;
using Dralelin.Modules.VdvKa;

namespace Dralelin.Modules.Vkp
{
    public sealed class Zugfahrzeug
    {
        public string Stammnummer { get; set; }
        public string Kennzeichen { get; set; }
        public string Land { get; set; }
    }

    public sealed class Überschreitung
    {
        public Guid Id { get; set; }
        public int SortierungIndex { get; set; }
        public Quader Quader { get; set; }
        public double RelevanterMesswert { get; set; }
        public bool Ausgeblendet { get; set; }
        public AbmessungsTyp ÜberschreitungsTyp { get; set; }

        /// <summary>
        /// Produces the enum member name, then "-Überschreitung in ", then Quader's own ToString.
        /// </summary>
        public override string ToString()
        {
            return $"{ÜberschreitungsTyp}-Überschreitung in {Quader}";
        }

        /// <summary>
        /// Compares only sort index, relevant value (exact double equality) and hidden flag; Id,
        /// Quader and type are ignored. A null argument throws, and object.Equals is not
        /// overridden.
        /// </summary>
        public bool Equals(Überschreitung other)
        {
            return SortierungIndex == other.SortierungIndex &&
                   RelevanterMesswert == other.RelevanterMesswert &&
                   Ausgeblendet == other.Ausgeblendet;
        }
    }
}
