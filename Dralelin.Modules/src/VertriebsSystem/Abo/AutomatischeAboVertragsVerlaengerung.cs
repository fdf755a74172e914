/*
 * Holds a contract key and one flag, with no behaviour of its own.
 */
namespace Dralelin.Modules.VertriebsSystem.Abo
{
    public sealed class AutomatischeAboVertragsVerlaengerung
    {
        public VertragKey VertragKey { get; set; }

        public bool KeineAutomatischeProduktAenderung { get; set; }
    }
}
