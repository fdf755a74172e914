/*
 * Request pairing a configuration with the BerechnungsTyp to apply, set through the constructor or
 * after parameterless creation; the configuration is held by reference.
 */
namespace Dralelin.Modules.Vkp.Requests
{
    public sealed class NeuberechnungRequest
    {
        public VkpKonfiguration Konfiguration { get; set; }
        public BerechnungsTyp BerechnungsTyp { get; set; }

        public NeuberechnungRequest()
        {
            
        }

        public NeuberechnungRequest(VkpKonfiguration konfiguration, BerechnungsTyp berechnungstyp)
        {
            Konfiguration = konfiguration;
            BerechnungsTyp = berechnungstyp;
        }
    }
}
