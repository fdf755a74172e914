namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Drucklayout Bitmap Setup
/// Gefüllt auf dem Testmandanten mit den über den Designer hochgeladenen Bildern.
/// Auf den ruennenden Terminals wird entsprechend das gespeicherte Layout mit den Bildern dargestellt
/// </summary>
public sealed class LayoutBitmap : DbEntity<int>
{
    /// <inheritdoc/>
    public override int GetId() => BitmapId;
    /// <inheritdoc/>
    public override void SetId(int id) => BitmapId = id;

    /// <summary>Id</summary>
    public int BitmapId { get; set; }
    /// <summary>Name des Bitmaps</summary>
    public string Name { get; set; }
    /// <summary>Bilddaten</summary>
    public byte[] BitmapData { get; set; }
}
