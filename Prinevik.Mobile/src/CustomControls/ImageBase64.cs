namespace Prinevik.Mobile.CustomControls;

/// <summary>
/// Represents an ImageBase64 that will take a Base64 enconded string and display the corresponding Image.
/// There is no native control for this in Maui yet. This solution is from
///  https://github.com/dotnet/maui/discussions/6268.
/// </summary>
/// <remarks>
/// Insired by https://github.com/traderepublic/Capital-Bytes-Samples/blob/main/ImageBase64/Base64imageViewSample/Base64imageViewSample/Controls/ImageBase64.cs.
/// </remarks>
public sealed class ImageBase64 : Image
{
    /// <summary>
    /// Defines the <see cref="Base64SourceProperty"/>.
    /// </summary>
    public static readonly BindableProperty Base64SourceProperty =
        BindableProperty.Create(nameof(Base64Source), typeof(string),
            typeof(ImageBase64), string.Empty, propertyChanged: OnBase64SourceChanged);

    /// <summary>
    /// Gets or sets the base64Source.
    /// </summary>
    public string Base64Source
    {
        get => (string)GetValue(Base64SourceProperty);
        set => SetValue(Base64SourceProperty, value);
    }

    /// <summary>
    /// Converts the value to an image
    /// </summary>
    /// <param name="bindable">The Image.</param>
    /// <param name="oldValue">The old value.</param>
    /// <param name="newValue">The new value.</param>
    private static void OnBase64SourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((Image)bindable).Source = ImageSource.FromStream(() =>
        {
            // The string is decoded only when the image source opens the stream, not when the
            // property is set. Malformed base64 therefore throws a FormatException at load time,
            // not in the setter.
            var bytes = System.Convert.FromBase64String((string)newValue);
            // Each call decodes again and returns a new stream over the decoded bytes.
            return new MemoryStream(bytes);
        });
    }
}
