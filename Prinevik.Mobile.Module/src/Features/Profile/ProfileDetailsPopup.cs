/*
 * Builds a profile details popup entirely in code and anchors it to the bottom of the screen. It
 * exposes bindable properties for the title, name, email, address, birth date and mobile number.
 * The constructor stacks a header grid (bound title plus close button), a name row with a verified
 * icon, two caption/value pairs from AddFieldToLayout, and a two-column birth date/phone row from
 * AddGridFields. Every value label binds to this popup's own properties through source: this, so
 * setting a property after construction updates the visible text. Tapping outside does not dismiss
 * it; the close button calls Close().
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Primitives;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;
using static Prinevik.Helpers.ResourceHelper;

namespace Prinevik.Mobile.Module.Features.Profile
{
    public sealed class ProfileDetailsPopup : Popup
    {
        /// <summary>
        /// Text properties default to string.Empty, so value labels show blank text rather than
        /// null until a caller sets them.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(ProfileDetailsPopup), string.Empty);
        public static readonly BindableProperty NameProperty = BindableProperty.Create(nameof(Name), typeof(string), typeof(ProfileDetailsPopup), string.Empty);
        public static readonly BindableProperty EmailProperty = BindableProperty.Create(nameof(Email), typeof(string), typeof(ProfileDetailsPopup), string.Empty);
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(ProfileDetailsPopup), string.Empty);
        /// <summary>
        /// BirthDate is nullable with a null default, meaning no date has been supplied.
        /// </summary>
        public static readonly BindableProperty BirthDateProperty = BindableProperty.Create(nameof(BirthDate), typeof(DateTime?), typeof(ProfileDetailsPopup), null);
        public static readonly BindableProperty MobileNumberProperty = BindableProperty.Create(nameof(MobileNumber), typeof(string), typeof(ProfileDetailsPopup), string.Empty);

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public string Name
        {
            get => (string)GetValue(NameProperty);
            set => SetValue(NameProperty, value);
        }

        public string Email
        {
            get => (string)GetValue(EmailProperty);
            set => SetValue(EmailProperty, value);
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public DateTime? BirthDate
        {
            get => (DateTime?)GetValue(BirthDateProperty);
            set => SetValue(BirthDateProperty, value);
        }

        public string MobileNumber
        {
            get => (string)GetValue(MobileNumberProperty);
            set => SetValue(MobileNumberProperty, value);
        }

        public ProfileDetailsPopup()
        {
            CanBeDismissedByTappingOutsideOfPopup = false;
            // Main display width is reported in physical pixels, so dividing by density gives
            // device-independent units. For example, 1080 px at density 3 gives 360, which becomes
            // the layout's WidthRequest so the sheet spans the screen. This is read once here, so
            // later display changes are not reflected.
            var displayWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;

            // The popup fills vertically while the layout inside uses End, which pushes the
            // visible content to the bottom edge.
            VerticalOptions = LayoutAlignment.Fill;

            var layout = new VerticalStackLayout
            {
                Spacing = 10,
                Padding = new Thickness(20, 20, 20, 30),
                BackgroundColor = Colors.White,
                WidthRequest = displayWidth,
                VerticalOptions = LayoutOptions.End,
            };

            var header = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var titleLabel = new Label
            {
                Text = TitleText,
                Style = TryGetResourceStyle("SubTitleLabelStyle"),
                VerticalOptions = LayoutOptions.Center
            };
            // The Text assignment above only holds the value present at construction; this binding
            // keeps the title in step with later TitleText changes.
            titleLabel.SetBinding(Label.TextProperty, new Binding("TitleText", source: this));

            var closeButton = new ImageButton
            {
                Source = "abo_close_icon",
                HorizontalOptions = LayoutOptions.End,
                Command = new Command(() => Close())
            };

            header.Add(titleLabel);
            // The close button goes in the Auto column, sized to its icon, and the title takes the
            // remaining star width.
            header.Add(closeButton, 1, 0);
            layout.Add(header);


            // The name section is built inline instead of through AddFieldToLayout because its
            // value shares a horizontal row with the verified icon.
            var nameLabel = new Label { Text = "Name", Style = TryGetResourceStyle("BodyMBoldLabelStyle") };
            var nameValueLabel = new Label { Style = TryGetResourceStyle("BodyMLabelStyle") };
            nameValueLabel.SetBinding(Label.TextProperty, new Binding(nameof(Name), source: this));

            // The verified icon is added unconditionally; nothing here ties its visibility to any
            // property.
            var verifiedImage = new Image
            {
                Source = "verified",
                HorizontalOptions = LayoutOptions.Start // Align it to the left
            };

            var nameLayout = new HorizontalStackLayout
            {
                Spacing = 10,
            };
            nameLayout.Add(nameValueLabel);
            nameLayout.Add(verifiedImage);
            layout.Add(nameLabel);
            layout.Add(nameLayout);

            AddFieldToLayout(layout, "E-Mail Adresse", nameof(Email));
            AddFieldToLayout(layout, "Adresse", nameof(Address));
            AddGridFields(layout);

            // Content is assigned once the whole tree has been assembled.
            Content = layout;
        }

        /// <summary>
        /// Appends a bold caption and then a value label bound by name to a property of this popup.
        /// The bindingProperty string must match a property name or the label stays empty. Sections
        /// appear on screen in the order of these calls.
        /// </summary>
        private void AddFieldToLayout(VerticalStackLayout layout, string labelText, string bindingProperty)
        {
            var label = new Label { Text = labelText, Style = TryGetResourceStyle("BodyMBoldLabelStyle") };
            var valueLabel = new Label { Style = TryGetResourceStyle("BodyMLabelStyle") };
            valueLabel.SetBinding(Label.TextProperty, new Binding(bindingProperty, source: this));

            layout.Add(label);
            layout.Add(valueLabel);
        }

        private void AddGridFields(VerticalStackLayout layout)
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var birthDateLabel = new Label { Text = "Geburtsdatum", Style = TryGetResourceStyle("BodyMBoldLabelStyle") };
            var birthDateValueLabel = new Label { Style = TryGetResourceStyle("BodyMLabelStyle") };
            // The format renders two-digit day, two-digit month and four-digit year separated by
            // dots.
            birthDateValueLabel.SetBinding(Label.TextProperty, new Binding(nameof(BirthDate), stringFormat: "{0:dd.MM.yyyy}", source: this));

            var mobileNumberLabel = new Label { Text = "Telefonnummer", Style = TryGetResourceStyle("BodyMBoldLabelStyle") };
            var mobileNumberValueLabel = new Label { Style = TryGetResourceStyle("BodyMLabelStyle") };
            mobileNumberValueLabel.SetBinding(Label.TextProperty, new Binding(nameof(MobileNumber), source: this));


            // Start and End alignment push the two stacks toward opposite edges of their
            // equal-width star columns.
            var birthDateStack = new VerticalStackLayout
            {
                Spacing = 5,
                HorizontalOptions = LayoutOptions.Start
            };
            birthDateStack.Add(birthDateLabel);
            birthDateStack.Add(birthDateValueLabel);

            var telephoneNumberStack = new VerticalStackLayout
            {
                Spacing = 5,
                HorizontalOptions = LayoutOptions.End
            };
            telephoneNumberStack.Add(mobileNumberLabel);
            telephoneNumberStack.Add(mobileNumberValueLabel);
            // Birth date goes in column 0 and phone number in column 1 of the single row.
            grid.Add(birthDateStack, 0, 0);
            grid.Add(telephoneNumberStack, 1, 0);
            layout.Add(grid);
        }
    }
}
