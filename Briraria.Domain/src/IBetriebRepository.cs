using System;

namespace Briraria.Domain
{
    public interface IBetriebRepository
    {
        /// <summary>
        /// Both members accept only SchichtBetriebStructure subtypes; CloseAll takes an end time.
        /// </summary>
        int CloseAll<T>(DateTime ende) where T : SchichtBetriebStructure;

        void UpdateEnde<T>(T structure) where T : SchichtBetriebStructure;
    }
}
