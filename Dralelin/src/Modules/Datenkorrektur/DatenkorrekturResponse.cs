/*
 * Carries an ExtendedDataTable back; the constructor with a table asserts it is not null, while
 * the empty one leaves Table null.
 */
using Briraria.Diagnostics;

namespace Dralelin.Modules.Datenkorrektur;

public sealed class DatenkorrekturResponse : object
{
  public ExtendedDataTable Table
  {
    get;
    set;
  }

  public DatenkorrekturResponse()
  {
  }

  public DatenkorrekturResponse(ExtendedDataTable table)
  {
    Assert.NotNull(table, "table");

    Table = table;
  }
}
