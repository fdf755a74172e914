/*
 * Records an account's consent decision for one SSO client, keyed by the pair of account id and
 * client id. All four data properties are required, so an object initializer must set each of
 * them. The SsoClient navigation property links to the client entry. Status lists the possible
 * decisions, each tagged with a one-letter code and a long text.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Dralelin.Infrastructure.Database;

using Briraria;

namespace Dralelin.Modules.AccessControl.SSO
{
    /// <summary>
    /// Repräsentiert die Zustimmung zu einem SSO-Vorgang.
    /// </summary>
    [Table("BS_Account_Consent")]
    public sealed class SsoConsent : DbEntity<(int AccountId, string SsoClientId)>
    {
        public required string SsoClientId { get; set; }

        public required int AccountId { get; set; }

        public required Status Consent { get; set; }

        public required DateTime ErzeugtAm { get; set; }

        // Navigation Props
        public SsoClient SsoClient { get; set; }

        /// <summary>
        /// Returns the key as (AccountId, SsoClientId), the same order as the base type's tuple
        /// parameter.
        /// </summary>
        public override (int AccountId, string SsoClientId) GetId()
        {
            return (this.AccountId, this.SsoClientId);
        }

        /// <summary>
        /// Enum mit den verschiedenen Status für das Abstimmen über SSO.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// None is the first member and so the enum's default value.
            /// </summary>
            [EnumCodeLongText("N", "None")]
            None,

            /// <summary>
            /// Tagged with code "A".
            /// </summary>
            [EnumCodeLongText("A", "Accepted")]
            Accepted,

            /// <summary>
            /// Tagged with code "D".
            /// </summary>
            [EnumCodeLongText("D", "Denied")]
            Denied,

            /// <summary>
            /// Tagged with code "R".
            /// </summary>
            [EnumCodeLongText("R", "Revoked")]
            Revoked
        }
    }
}
