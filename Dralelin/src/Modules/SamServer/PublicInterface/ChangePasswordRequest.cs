/*
 * Carries a new password; the length limits of 4 to 256 apply under data-annotation validation,
 * where null passes.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.PublicInterface
{
    [XmlRoot]
    public sealed class ChangePasswordRequest
    {
        [XmlElement]
        [MinLength(4)]
        [MaxLength(256)]
        public string NewPassword { get; set; }
    }
}
