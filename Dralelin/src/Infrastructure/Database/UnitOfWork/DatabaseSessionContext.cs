/*
 * Describes who opened a database session: computer, IP address, mandant id, account name and
 * optional account id. MessagePack keys 0 to 4 fix the wire layout. The Account property rebuilds
 * a minimal account from these fields and is not serialized. ToString gives a short label for
 * logs.
 */
using MessagePack;
using System.Text;
using System.Xml.Serialization;
using Dralelin.Infrastructure.Database.UnitOfWork;

namespace Dralelin.Infrastructure.Database.UnitOfWork;

[MessagePackObject]
public sealed class DatabaseSessionContext : IDatabaseSessionContext
{
    [Key(0)]
    public string ComputerName { get; set; }

    [Key(1)]
    public string IpAddress { get; set; }

    [Key(2)]
    public int AccountMandantId { get; set; }

    [Key(3)]
    public string AccountName { get; set; }

    [Key(4)]
    public int? AccountId { get; set; }

    /// <summary>
    /// Returns a new object on each read, with only AccountName, Id and Mandant.Id filled. It
    /// returns null whenever AccountId has no value, even if AccountName is set.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public global::Dralelin.Modules.AccessControl.Account Account
    {
        get
        {
            if (AccountId.HasValue)
            {
                return new global::Dralelin.Modules.AccessControl.Account()
                {
                    AccountName = AccountName,
                    Mandant = new Mandant()
                    {
                        Id = AccountMandantId
                    },
                    Id = AccountId.Value
                };
            }
            return null;
        }
    }

    public DatabaseSessionContext()
    {
    }

    public DatabaseSessionContext(string computerName, string ipAddress, int accountMandantId, string accountName, int? accountId = null)
    {
        ComputerName = computerName;
        IpAddress = ipAddress;
        AccountMandantId = accountMandantId;
        AccountName = accountName;
        AccountId = accountId;
    }

    public override string ToString()
    {
        // With AccountName "disp1" and ComputerName "WS7" the result is "disp1 (WS7)". When the
        // computer name is empty, only the account name is returned.
        StringBuilder sb = new StringBuilder();
        sb.Append(AccountName);
        if (!string.IsNullOrEmpty(ComputerName))
        {
            sb.Append(" (");
            sb.Append(ComputerName);
            sb.Append(')');
        }
        return sb.ToString();
    }
}
