/*
 * Records a web account's connection from one device, keyed by the pair of account id and device
 * id. Only LastConnection can change after construction. New builds a fresh row stamped with the
 * current time and marked for insert, while the four-argument constructor marks the row for
 * update. GetId returns the composite key as a record, which can also give the key as a tuple.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.AccessControl.GeraeteRegistrierung;

/// <summary>
/// Repräsentiert einen im Pin-Server registrierten Web Account.
/// </summary>
[Table("BS_Web_Account_Geraet")]
public sealed class WebAccountGeraet : DbEntity<WebAccountGeraet.Key>
{
    public int AccountId { get; }

    public string GeraetId { get; }

    public DateTimeOffset FirstConnection { get; }

    public DateTimeOffset LastConnection { get; private set; }

    /// <summary>
    /// Uses DmlAction.Update, so this form fits a row that is already stored.
    /// </summary>
    public WebAccountGeraet(int accountId, string geraetId, DateTimeOffset firstConnection, DateTimeOffset lastConnection)
        : this(accountId, geraetId, firstConnection, lastConnection, DmlAction.Update)
    {
    }

    public WebAccountGeraet(int accountId, string geraetId, DateTimeOffset firstConnection, DateTimeOffset lastConnection, DmlAction dbOperation)
    {
        this.AccountId = accountId;
        this.GeraetId = geraetId;

        this.FirstConnection = firstConnection;
        this.LastConnection = lastConnection;

        this.DbOperation = dbOperation;
    }

    /// <summary>
    /// Sets both timestamps from DateTimeOffset.Now and marks the row for insert; only the
    /// account's Id is read from the account.
    /// </summary>
    public static WebAccountGeraet New(Account account, string geraetId)
    {
        return new WebAccountGeraet(
            account.Id,
            geraetId,
            DateTimeOffset.Now,
            DateTimeOffset.Now,
            DmlAction.Insert);
    }

    /// <summary>
    /// Moves only LastConnection forward; DbOperation stays as it was set.
    /// </summary>
    public void UpdateConnectionTime()
    {
        this.LastConnection = DateTimeOffset.Now;
    }

    public override Key GetId()
    {
        return new Key (AccountId, GeraetId);
    }

    /// <summary>
    /// As a record, two keys with the same AccountId and GeraetId compare equal.
    /// </summary>
    public record Key(int AccountId, string GeraetId) : ICompositeKeyTupleConvertible
    {
        public ITuple GetKeyAsTuple()
        {
            // Tuple order is AccountId first, then GeraetId.
            return (AccountId, GeraetId);
        }
    }
}
