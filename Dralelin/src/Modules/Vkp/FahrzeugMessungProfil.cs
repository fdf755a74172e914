using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// ProfillDaten einer FahrzeugAbmessung.
    /// </summary>
    public sealed class FahrzeugMessungProfil
    {
        /// <summary>
        /// Gets Punkte.
        /// </summary>
        public List<Punkt3> Punkte { get; } = new List<Punkt3>();

        /// <summary>
        /// Gets or sets MessZeitpunkt.
        /// </summary>
        public DateTime MessZeitpunkt { get; set; }

        /// <summary>
        /// Returns a reversed array of Punkte.
        /// </summary>
        /// <returns></returns>
        public Punkt3[] GetReversedPunkte()
        {
            // Reverses a copy, so the order of Punkte itself is never changed. An empty list gives
            // an empty array.
            Punkt3[] array = Punkte.ToArray();
            Array.Reverse(array);
            return array;
        }
    }
}
