/*
 * Web-specific account data, serializable both by the runtime attribute and by MessagePack under
 * keys 0 to 4, where the key numbers fix the wire layout.
 */
using System;

using Briraria;

using MessagePack;

namespace Dralelin.Modules.AccessControl.Web {
    [Serializable]
    [MessagePackObject]
    public sealed class WebAccountData : ICloner<WebAccountData> {
        [Key(0)]
        public int Id { get; set; }

        [Key(1)]
        public string WebSsoToken { get; set; }

        [Key(2)]
        public bool EmailBestaetigt { get; set; }

        [Key(3)]
        public string PasswordResetCode { get; set; }

        [Key(4)]
        public DateTime? PasswordResetDatum { get; set; }

        /// <summary>
        /// Every property is a value type, a nullable DateTime or a string, so copying them one by
        /// one gives an independent copy.
        /// </summary>
        public WebAccountData DeepClone() {
            return new WebAccountData {
                Id = Id,
                WebSsoToken = WebSsoToken,
                EmailBestaetigt = EmailBestaetigt,
                PasswordResetCode = PasswordResetCode,
                PasswordResetDatum = PasswordResetDatum
            };
        }
    }
}
