/*
 * Shows an image decoded from base64 text: setting Base64Source goes through its bindable property
 * to the change handler, which replaces the Image's Source with a stream built from the decoded
 * bytes.
 */
using System;
using System.IO;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.CustomControls
{
    public sealed class Base64Image : Image
    {
        public static readonly BindableProperty Base64SourceProperty = BindableProperty.Create(
            "Base64Source",
            typeof(string),
            typeof(Base64Image),
            string.Empty,
            BindingMode.OneWay,
            propertyChanged:OnBase64SourceChanged);

        static void OnBase64SourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            string input = newValue?.ToString();
            // Null or empty text leaves the current Source unchanged; decoding is deferred into
            // the stream factory, so malformed base64 throws only when the stream is requested.
            if(!string.IsNullOrEmpty(input) && oldValue != newValue)
            {
                ((Image)bindable).Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(input)));
            }
        }

        public string Base64Source
        {
            get => (string)GetValue(Base64SourceProperty);
            set => SetValue(Base64SourceProperty, value);
        }
    }
}
