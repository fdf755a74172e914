/*
 * Describes one user group for MessagePack transfer under keys 0 to 3. It is the element type of
 * AccountOverviewModel.Gruppen, whose DeepClone calls this DeepClone for each entry, and whose
 * PatrisGruppe reads Quelle and Bezeichnung.
 */
using Briraria;
using MessagePack;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Beschreibungsmodel für Benutzergruppe
    /// </summary>
    [MessagePackObject]
    public sealed class BenutzerGruppeOverviewModel : ICloner<BenutzerGruppeOverviewModel>
    {
        #region Eigenschaften und MessagePack-Key-Constants

        [Key(0)]
        public int Id { get; set; }

        [Key(1)]
        public string Bezeichnung { get; set; }

        [Key(2)]
        public int MandantId { get; set; }

        [Key(3)]
        public BSCreationSource Quelle { get; set; }

        #endregion


        /// <summary>
        /// Clones the whole object graph
        /// </summary>
        /// <returns>Returns a new <see cref="BenutzerGruppeOverviewModel"/></returns>
        public BenutzerGruppeOverviewModel DeepClone()
        {
            // All four members are value types or strings, so this memberwise copy already yields
            // an object independent of the source.
            return new BenutzerGruppeOverviewModel
            {
                #region Props

                Id = Id,
                Bezeichnung = Bezeichnung,
                MandantId = this.MandantId,
                Quelle = this.Quelle,

                #endregion
            };
        }
    }
}
