using Briraria;

namespace Dralelin.Modules.SignaturPad
{
    /// <summary>
    /// Enumeration mit allen verfügbaren Signaturpads.
    /// </summary>
    public enum SignaturPadTypes
    {
        /// <summary>
        /// Keiner
        /// </summary>
        [EnumCodeLongText("-", "-")]
        None,
        /// <summary>
        /// SignoTec Delta
        /// </summary>
        [EnumCodeLongText("SignoTecDelta", "Signotec Delta")]
        SignoTecDelta,
        /// <summary>
        /// Zum Testen ohne Signaturpad.
        /// </summary>
        [EnumCodeLongText("SignaturPadMockup", "Test ohne Signaturpad")]
        SignaturPadMockup
    }
}
