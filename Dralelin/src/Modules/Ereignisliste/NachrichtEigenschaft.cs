using MessagePack;

namespace Dralelin.Modules.Ereignisliste
{
    /// <summary>
    /// Nachricht Eigenschaft
    /// </summary>
    [MessagePackObject(keyAsPropertyName: false)]
    public sealed class NachrichtEigenschaft
    {
        /// <summary>
        /// Name der Eigenschaft
        /// </summary>
        [Key(0)]
        public string Name { get; set; } = null!;

        /// <summary>
        /// Wert der Eigenschaft
        /// </summary>
        [Key(1)]
        public string? Wert { get; set; }
    }
}
