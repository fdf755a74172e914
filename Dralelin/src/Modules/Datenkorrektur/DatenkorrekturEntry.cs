/*
 * Holds a single named entry; the parameterless constructor leaves Name null.
 */
namespace Dralelin.Modules.Datenkorrektur;

public sealed class DatenkorrekturEntry : object
{
  public string Name
  {
    get;
    set;
  }

  public DatenkorrekturEntry()
  {
  }

  public DatenkorrekturEntry(string entryName)
  {
    Name = entryName;
  }
}
