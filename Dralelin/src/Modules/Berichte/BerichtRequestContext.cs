namespace Dralelin.Modules.Berichte;

/// <summary>
/// Der Kontext der Berichtsanfrage.
/// </summary>
public sealed class BerichtRequestContext
{
  /// <summary>
  /// Gets or sets die MandantenId.
  /// </summary>
  /// <value>MandantId.</value>
  public int MandantId { get; set; }
}
