/*
 * Message carrying a mandant together with a database session context; the constructor stores both
 * references as given, without null checks.
 */
using Dralelin.Infrastructure.Database.UnitOfWork;

namespace Dralelin.Modules.Datentransfer;

public sealed class DatentransferSuccessMessage
{
  public Mandant Mandant { get; set; }

  public IDatabaseSessionContext DralelinSessionContext { get; set; }

  public DatentransferSuccessMessage(Mandant mandant,
    IDatabaseSessionContext dralelinSessionContext)
  {
    this.Mandant = mandant;
    this.DralelinSessionContext = dralelinSessionContext;
  }
}
