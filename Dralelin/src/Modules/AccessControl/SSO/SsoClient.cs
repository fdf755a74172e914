/*
 * An OAuth2 client stored in BS_SsoClient; its id is SsoClientId, and both properties must be set
 * when an instance is created.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.AccessControl.SSO
{
    /// <summary>
    /// Definiert einen im Pin-Server registrierten OAuth2-Client
    /// </summary>
    [Table ("BS_SsoClient")]
    public sealed class SsoClient : DbEntity<string>
    {
        public required string SsoClientId { get; set; }

        public required string Bezeichnung { get; set; }

        public override string GetId()
        {
            return this.SsoClientId;
        }
    }
}
