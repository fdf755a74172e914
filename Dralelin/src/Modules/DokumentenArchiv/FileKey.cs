using MessagePack;

namespace Dralelin.Modules.DokumentenArchiv;

/// <summary>
/// MessagePack writes the three properties by their integer keys 0, 1 and 2, so the keys must stay
/// stable for stored or exchanged data to read back.
/// </summary>
[MessagePackObject]
public sealed class FileKey
{
  [Key(0)]
  /// <summary>
  /// Gets or sets mandant identifier.
  /// </summary>
  /// <value>The mandant identifier.</value>
  public int MandantId { get; set; }

  [Key(1)]
  /// <summary>
  /// Gets or sets file identifier.
  /// </summary>
  /// <value>The file identifier.</value>
  public int FileId { get; set; }

  [Key(2)]
  /// <summary>
  /// Gets or sets revision.
  /// </summary>
  /// <value>The revision.</value>
  public int Revision { get; set; }

  /// <summary>
  /// Initializes a new instance of the <see cref="FileKey"/> class.
  /// </summary>
  public FileKey()
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="FileKey"/> class.
  /// </summary>
  /// <param name="mandantId">The mandant identifier.</param>
  /// <param name="fileId">The file identifier.</param>
  /// <param name="revision">The revision.</param>
  public FileKey(int mandantId, int fileId, int revision)
  {
    // The parameterless constructor leaves all three parts at zero; this one sets the full key.
    MandantId = mandantId;
    FileId = fileId;
    Revision = revision;
  }
}
