/*
 * Names the table a data correction refers to; without a name, TableName stays null.
 */
using Briraria;

namespace Dralelin.Modules.Datenkorrektur;

public sealed class DatenkorrekturRequest : object
{
  public string TableName
  {
    get;
    set;
  }

  public DatenkorrekturRequest()
  {
  }

  public DatenkorrekturRequest(string tableName)
  {
    TableName = tableName;
  }
}
