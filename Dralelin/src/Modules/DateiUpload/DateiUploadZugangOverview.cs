using System.ComponentModel;

namespace Dralelin.Modules.DateiUpload;

/// <summary>
/// A container containing the parameters of a file upload access for the overview.
/// </summary>
public sealed class DateiUploadZugangOverview : DbEntity
{

  /// <summary>
  /// Gets or sets Zugang Ziel ID.
  /// </summary>
  /// <value>Zugang Ziel ID.</value>
  [Browsable(false)]
  public int DateiZugangId { get; set; }

  /// <summary>
  /// Gets or sets die Bezeichnung des Zuganges.
  /// </summary>
  /// <value>Zugang Bezeichnung.</value>
  public string Bezeichnung { get; set; }

  /// <summary>
  /// Gets or sets a value indicating whether aktiv.
  /// </summary>
  /// <value><see langword="true" /> if aktiv; otherwise, <see langword="false" />.</value>
  public bool Aktiv { get; set; }
}
