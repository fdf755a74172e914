// Stand-in for the package SimpleToolkit.Core: an image that is drawn in one colour.
namespace SimpleToolkit.Core;

public class Icon : Image
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(Icon));

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }
}
