using Dralelin.DataTransferObjects;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem
{
    /// <summary>
    /// Tarifgebiet für die Fahrtbereiche
    /// </summary>
    [MessagePackObject(false)]
    public sealed class FahrtbereichTarifgebiet : StringCodeLongTextEntity
    {
        /// <summary>
        /// Id des Tarifgebiets für die Fahrtbereiche
        /// </summary>
        [MessagePack.Key(100)]
        public int GebietId { get; set; }

        /// <summary>
        /// Übergeordnetes Tarifgebiet, für die Fahrtbereiche
        /// </summary>
        [MessagePack.Key(101)]
        public int? UebergeordnetesTarifgebietId { get; set; }

        /// <summary>
        /// Deep clone method
        /// </summary>
        /// <returns>The cloned object</returns>
        public FahrtbereichTarifgebiet DeepClone() => new()
                                                      {
                                                          Code = Code,
                                                          Description = Description,
                                                          GebietId = GebietId,
                                                          UebergeordnetesTarifgebietId = UebergeordnetesTarifgebietId,
                                                      };
    }
}
