using Briraria;

namespace Dralelin.Modules.SignaturPad
{
    /// <summary>
    /// Enumeration mit allen Verbindungsarten für einen Signaturpad.
    /// </summary>
    public enum SignaturPadConnectionTypes
    {
        /// <summary>
        /// Über USB.
        /// </summary>
        [EnumCodeLongText("USB", "USB")]
        USB,
        /// <summary>
        /// Über eine IP-Adresse.
        /// </summary>
        [EnumCodeLongText("IPAdress", "IP Adresse")]
        IPAdress
    }
}
