/*
 * Builds the checkout page in code instead of XAML. A root grid overlays a busy indicator and a
 * scroll view, and the content is hidden while IsBusy is true. Every value comes from bindings by
 * path to the page's binding context. Styles and colors are resolved through LookupResource.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Converter;
using Prinevik.Mobile.CustomControls.TitleView;

namespace Prinevik.Mobile.Module.Abo.Features.AboCheckout;

public partial class AboCheckoutView : ViewBase
{
    private static readonly Color AccentColor = Color.FromRgb(0x00, 0x69, 0x3C);

    private void InitializeComponent()
    {
        var euroCentToEuroConverter = new EuroCentToEuroConverter();
        var invertedBoolConverter = new InvertedBoolConverter();
        Resources = new ResourceDictionary
        {
            { "EuroCentToEuroConverter", euroCentToEuroConverter },
            { "InvertedBoolConverter", invertedBoolConverter }
        };
        Title = "AboCheckoutView";

        // Busy indicator
        var busyIndicator = new ActivityIndicator
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        busyIndicator.SetBinding(VisualElement.HeightRequestProperty, new Binding("IndicatorSize"));
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
        busyIndicator.SetBinding(VisualElement.WidthRequestProperty, new Binding("IndicatorSize"));

        // Page content
        var contentGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star))
        };
        contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: invertedBoolConverter));

        var titleControl = new DynamicTitleControl();
        titleControl.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(10, 20, 10, 30));
        titleControl.SetValue(DynamicTitleControl.TitleTextProperty, "Checkout");
        contentGrid.Children.Add(titleControl);

        var mainStack = new VerticalStackLayout
        {
            Margin = new Thickness(0, 0, 5, 0),
            Spacing = 15
        };
        Grid.SetRow(mainStack, 1);

        // Product
        var productHeader = new Label
        {
            Margin = new Thickness(20, 0),
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "Dein Produkt"
        };
        mainStack.Children.Add(productHeader);

        var topSeparator = new BoxView
        {
            HeightRequest = 1,
            Color = (Color)LookupResource("Gray400")
        };
        Grid.SetRow(topSeparator, 1);
        mainStack.Children.Add(topSeparator);

        var productGrid = new Grid
        {
            Margin = new Thickness(20, 0),
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)),
            RowSpacing = 15
        };

        var productHeaderGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(4, GridUnitType.Star))),
            VerticalOptions = LayoutOptions.Center
        };

        var productNameLabel = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            Style = (Style)LookupResource("BodyLBoldLabelStyle"),
            VerticalOptions = LayoutOptions.Center
        };
        productNameLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.ProduktBezeichnung"));
        productHeaderGrid.Children.Add(productNameLabel);

        var priceStack = new HorizontalStackLayout
        {
            Margin = new Thickness(0, 0, 0, 5),
            HorizontalOptions = LayoutOptions.End,
            Spacing = 5,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(priceStack, 1);
        priceStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodyMLabelStyle"),
            Text = "monatlich"
        });
        var priceLabel = new Label
        {
            Style = (Style)LookupResource("BodyMBoldLabelStyle")
        };
        priceLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.PreisInCent", converter: euroCentToEuroConverter));
        priceStack.Children.Add(priceLabel);
        productHeaderGrid.Children.Add(priceStack);
        productGrid.Children.Add(productHeaderGrid);

        // Customer
        var customerStack = new VerticalStackLayout
        {
            Spacing = 15
        };
        Grid.SetRow(customerStack, 1);

        var nameLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        nameLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.VollerName", stringFormat: "für {0}"));
        customerStack.Children.Add(nameLabel);

        var streetStack = new HorizontalStackLayout { Spacing = 5 };
        var streetLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        streetLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.Strasse"));
        streetStack.Children.Add(streetLabel);
        var houseNumberLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        houseNumberLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.Hausnummer"));
        streetStack.Children.Add(houseNumberLabel);
        var houseNumberSuffixLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        houseNumberSuffixLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.HausnummerZusatz"));
        streetStack.Children.Add(houseNumberSuffixLabel);
        customerStack.Children.Add(streetStack);

        var cityStack = new HorizontalStackLayout { Spacing = 5 };
        var postalCodeLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        postalCodeLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.Postleitzahl"));
        cityStack.Children.Add(postalCodeLabel);
        var cityLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        cityLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.Ort"));
        cityStack.Children.Add(cityLabel);
        customerStack.Children.Add(cityStack);

        var birthDateLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        birthDateLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.AboKunde.Geburtsdatum", stringFormat: "{0:dd.MM.yyyy}"));
        customerStack.Children.Add(birthDateLabel);

        var companyShareGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(4, GridUnitType.Star)))
        };
        var companyNameLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        companyNameLabel.SetBinding(Label.TextProperty, new Binding("GutscheinResponse.UebergeordneterVertrag.FirmenName", stringFormat: "Zahlungsanteil der Firma {0}"));
        companyShareGrid.Children.Add(companyNameLabel);
        var companyShareLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.End,
            Style = (Style)LookupResource("BodyMBoldLabelStyle")
        };
        Grid.SetColumn(companyShareLabel, 1);
        companyShareLabel.SetBinding(Label.TextProperty, new Binding("GutscheinResponse.UebergeordneterVertrag.ZahlungsAnteil"));
        companyShareGrid.Children.Add(companyShareLabel);
        customerStack.Children.Add(companyShareGrid);

        productGrid.Children.Add(customerStack);
        mainStack.Children.Add(productGrid);

        var bottomSeparator = new BoxView
        {
            Margin = new Thickness(0, 0, 0, 10),
            HeightRequest = 1,
            Color = (Color)LookupResource("Gray400")
        };
        mainStack.Children.Add(bottomSeparator);

        var orderStack = new VerticalStackLayout
        {
            Margin = new Thickness(20, 0),
            Spacing = 15
        };

        // Valid from
        orderStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "Gültig ab"
        });

        var validFromGrid = new Grid
        {
            Margin = new Thickness(0, 0, 0, 15),
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto))
        };
        var validFromLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        validFromLabel.SetBinding(Label.TextProperty, new Binding("SelectedGueltigAb", stringFormat: "Ab dem {0:dd.MM.yyyy}"));
        validFromGrid.Children.Add(validFromLabel);

        var editValidFromStack = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.End,
            Spacing = 12,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(editValidFromStack, 1);
        var editValidFromTap = new TapGestureRecognizer();
        editValidFromTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditGueltigAbCommand"));
        editValidFromStack.GestureRecognizers.Add(editValidFromTap);
        var editImage = new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 24,
            Source = ImageSource.FromFile("edit"),
            WidthRequest = 24
        };
        editImage.Behaviors.Add(new IconTintColorBehavior { TintColor = AccentColor });
        editValidFromStack.Children.Add(editImage);
        editValidFromStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodySLabelStyle"),
            Text = "Bearbeiten",
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        });
        validFromGrid.Children.Add(editValidFromStack);
        orderStack.Children.Add(validFromGrid);

        // Payment method
        var paymentStack = new VerticalStackLayout();
        paymentStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaymentProcessPSP", converter: invertedBoolConverter));
        paymentStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "Zahlungsmethode"
        });

        var addSepaStack = new HorizontalStackLayout
        {
            Margin = new Thickness(0, 0, 0, 10),
            Spacing = 20
        };
        addSepaStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSelectedSepaPayment", converter: invertedBoolConverter));
        var addSepaTap = new TapGestureRecognizer();
        addSepaTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddSepaPaymentCommand"));
        addSepaStack.GestureRecognizers.Add(addSepaTap);
        var plusLabel = new Label
        {
            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            Style = (Style)LookupResource("BodyMLabelStyle"),
            Text = "+",
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        };
        addSepaStack.Children.Add(plusLabel);
        addSepaStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "SEPA Lastschrift hinterlegen",
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        });
        paymentStack.Children.Add(addSepaStack);

        var sepaInfoLabel = new Label
        {
            Margin = new Thickness(0, 0, 20, 30),
            LineHeight = 1.2,
            Style = (Style)LookupResource("BodyMLabelStyle"),
            Text = "Warum benötigt Dein Abonnement ein eigenes SEPA-Lastschriftmandat?",
            TextColor = AccentColor
        };
        sepaInfoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSelectedSepaPayment", converter: invertedBoolConverter));
        var sepaInfoTap = new TapGestureRecognizer();
        sepaInfoTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenSepaLastschriftmandatPopupCommand"));
        sepaInfoLabel.GestureRecognizers.Add(sepaInfoTap);
        paymentStack.Children.Add(sepaInfoLabel);

        var selectedSepaGrid = new Grid
        {
            Margin = new Thickness(0, 0, 0, 20),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = 20
        };
        selectedSepaGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSelectedSepaPayment"));
        var selectedSepaTap = new TapGestureRecognizer();
        selectedSepaTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddSepaPaymentCommand"));
        selectedSepaGrid.GestureRecognizers.Add(selectedSepaTap);
        selectedSepaGrid.Children.Add(new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 46,
            Source = ImageSource.FromFile("sepa_icon"),
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 46
        });
        var sepaTextStack = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(sepaTextStack, 1);
        sepaTextStack.Children.Add(new Label
        {
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "SEPA Lastschrift"
        });
        var sepaIdentificationLabel = new Label { Style = (Style)LookupResource("BodyMLabelStyle") };
        sepaIdentificationLabel.SetBinding(Label.TextProperty, new Binding("SepaPayment.Identification"));
        sepaTextStack.Children.Add(sepaIdentificationLabel);
        selectedSepaGrid.Children.Add(sepaTextStack);
        var arrowImage = new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 24,
            Source = ImageSource.FromFile("arrow_forward"),
            WidthRequest = 24
        };
        Grid.SetColumn(arrowImage, 2);
        selectedSepaGrid.Children.Add(arrowImage);
        paymentStack.Children.Add(selectedSepaGrid);
        orderStack.Children.Add(paymentStack);

        // Consents
        var consentGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = 5
        };
        consentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaymentProcessPSP", converter: invertedBoolConverter));
        consentGrid.Children.Add(CreateConsentRow("IsAGBChecked", "AGB", 0));
        consentGrid.Children.Add(CreateConsentRow("IsTarifbestimmungenChecked", "Tarifbestimmungen", 1));
        consentGrid.Children.Add(CreateConsentRow("IsDatenschutzChecked", "Datenschutzerklärung", 2));
        orderStack.Children.Add(consentGrid);

        // Total price
        var totalStack = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.End,
            Spacing = 15
        };
        totalStack.Children.Add(new Label
        {
            Margin = new Thickness(0, 15, 0, 0),
            Style = (Style)LookupResource("BodyMBoldLabelStyle"),
            Text = "monatlich",
            VerticalOptions = LayoutOptions.Center
        });
        var fullPriceLabel = new Label
        {
            Margin = new Thickness(0, 0, 5, 0),
            Style = (Style)LookupResource("TitleLabelStyle"),
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        };
        fullPriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasGutschein", converter: invertedBoolConverter));
        fullPriceLabel.SetBinding(Label.TextProperty, new Binding("AboCheckoutItem.PreisInCent", converter: euroCentToEuroConverter));
        totalStack.Children.Add(fullPriceLabel);
        var remainingPriceLabel = new Label
        {
            Margin = new Thickness(0, 0, 5, 0),
            Style = (Style)LookupResource("TitleLabelStyle"),
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        };
        remainingPriceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasGutschein"));
        remainingPriceLabel.SetBinding(Label.TextProperty, new Binding("GutscheinResponse.RestPreisInCent", converter: euroCentToEuroConverter));
        totalStack.Children.Add(remainingPriceLabel);
        orderStack.Children.Add(totalStack);

        // Purchase
        var purchaseButton = new Button
        {
            Margin = new Thickness(0, 15, 0, 30),
            Style = (Style)LookupResource("BaseButtonStyle"),
            Text = "Abo kostenpflichtig bestellen"
        };
        purchaseButton.SetBinding(Button.CommandProperty, new Binding("PurchaseAboProductCommand"));
        purchaseButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanPurchase"));
        orderStack.Children.Add(purchaseButton);

        mainStack.Children.Add(orderStack);
        contentGrid.Children.Add(mainStack);

        var scrollView = new ScrollView
        {
            Content = contentGrid
        };

        var rootGrid = new Grid();
        rootGrid.Children.Add(busyIndicator);
        rootGrid.Children.Add(scrollView);

        Content = rootGrid;
    }

    /// <summary>
    /// Places the row at the given row of the consent grid, with a checkbox bound to the
    /// checkedPath property.
    /// </summary>
    private HorizontalStackLayout CreateConsentRow(string checkedPath, string text, int row)
    {
        var rowStack = new HorizontalStackLayout();
        Grid.SetRow(rowStack, row);

        var checkBox = new CheckBox
        {
            Scale = 1.2,
            Color = AccentColor
        };
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(checkedPath));
        rowStack.Children.Add(checkBox);

        rowStack.Children.Add(new Label
        {
            Margin = new Thickness(7, 0, 0, 0),
            Style = (Style)LookupResource("BodyMLabelStyle"),
            Text = text,
            TextColor = AccentColor,
            VerticalOptions = LayoutOptions.Center
        });

        return rowStack;
    }

    private object LookupResource(string key)
    {
        // Only the two converters live in the page dictionary, so style and color keys fall
        // through to the application resources.
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current.Resources[key];
    }
}
