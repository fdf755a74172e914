namespace Prinevik.Mobile.Module.Abo.Controls;

/// <summary>
/// A thin line in the accent colour; Width and Height set its requested size.
/// </summary>
public class ColoredLine : BoxView
{
    public new double Width { get => WidthRequest; set => WidthRequest = value; }

    public new double Height { get => HeightRequest; set => HeightRequest = value; }
}
