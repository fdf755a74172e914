/*
 * Builds the ticket-sale page in code: a scroll view over a grid that layers a busy indicator and
 * the content grid, with the content hidden while IsBusy is true. Every shown value and command is
 * bound by path to the page's binding context. Small helper methods build the repeated check
 * icons, labels and hint boxes. DataTriggers on AccountStatus pick which hint box or the purchase
 * button row is visible.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Converter;
using Prinevik.Mobile.CustomControls.TitleView;
using Prinevik.Models;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

public partial class TicketVerkaufView : ViewBase
{
    /// <summary>
    /// Holds the passenger form with the Vorname, Nachname and Geburtsdatum editors; its stack is
    /// shown only while IsTicketForMe is false.
    /// </summary>
    private RadDataForm TicketDataForm;


    /// <summary>
    /// Resources must be assigned first, because every StaticResource call below looks in the
    /// page's own dictionary before the application's.
    /// </summary>
    private void InitializeComponent()
    {
        Resources = new ResourceDictionary
        {
            { "NegationConverter", new BooleanNegationConverter() },
            { "EuroCentToEuroConverter", new EuroCentToEuroConverter() }
        };
        HideSoftInputOnTapped = true;

        var busyIndicator = new ActivityIndicator
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        busyIndicator.SetBinding(VisualElement.HeightRequestProperty, new Binding("IndicatorSize"));
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
        busyIndicator.SetBinding(VisualElement.WidthRequestProperty, new Binding("IndicatorSize"));

        var contentGrid = new Grid
        {
            Padding = new Thickness(10),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        contentGrid.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsBusy", converter: (IValueConverter)StaticResource("NegationConverter")));

        var titleControl = new DynamicTitleControl();
        titleControl.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(0, 10, 0, 10));
        titleControl.SetBinding(DynamicTitleControl.BadgeTextProperty, new Binding("CartBadgeCount"));
        titleControl.SetBinding(DynamicTitleControl.IconCommandProperty, new Binding("OpenShoppingCartCommand"));
        titleControl.SetValue(DynamicTitleControl.IconSourceProperty, "cart_icon");
        contentGrid.Children.Add(titleControl);

        var headerGrid = new Grid
        {
            Margin = new Thickness(0, 0, 0, 10),
            Padding = new Thickness(15, 0)
        };
        Grid.SetRow(headerGrid, 1);

        var productTypeLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            LineBreakMode = LineBreakMode.WordWrap,
            MaxLines = 2,
            Style = (Style)StaticResource("SubTitleLabelStyle"),
            VerticalOptions = LayoutOptions.Center
        };
        productTypeLabel.SetBinding(Label.TextProperty, new Binding("SelectedProduct.ProduktArtBezeichnung"));
        headerGrid.Children.Add(productTypeLabel);

        headerGrid.Children.Add(new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.End,
            Source = ImageSource.FromFile("star"),
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 30
        });
        contentGrid.Children.Add(headerGrid);

        var detailsStack = new VerticalStackLayout
        {
            Padding = new Thickness(15, 0),
            Spacing = 15
        };
        Grid.SetRow(detailsStack, 2);

        var featureStack = new VerticalStackLayout
        {
            Margin = new Thickness(5),
            Spacing = 5
        };

        var validityRow = new HorizontalStackLayout { Spacing = 20 };
        validityRow.Children.Add(CreateCheckIcon());
        var validityLabel = new Label
        {
            Style = (Style)StaticResource("BodyMLabelStyle"),
            VerticalOptions = LayoutOptions.Center
        };
        validityLabel.SetBinding(Label.TextProperty,
            new Binding("SelectedProduct.GueltigkeitsDauerMinuten", stringFormat: "{0} Minuten gültig"));
        validityRow.Children.Add(validityLabel);
        featureStack.Children.Add(validityRow);

        var carryRulesGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = 20
        };
        carryRulesGrid.Children.Add(CreateCheckIcon());
        var carryRulesLabel = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            Style = (Style)StaticResource("BodyMLabelStyle"),
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(carryRulesLabel, 1);
        carryRulesLabel.SetBinding(Label.TextProperty, new Binding("SelectedProduct.MitnahmeRegeln"));
        carryRulesGrid.Children.Add(carryRulesLabel);
        featureStack.Children.Add(carryRulesGrid);
        detailsStack.Children.Add(featureStack);

        var connectionStack = new VerticalStackLayout { Spacing = 10 };
        connectionStack.Children.Add(CreateHeadingLabel("Verbindung"));
        connectionStack.Children.Add(CreateBoundBodyLabel("SelectedStart.Name", null));
        connectionStack.Children.Add(CreateBoundBodyLabel("SelectedDestination.Name", null));
        detailsStack.Children.Add(connectionStack);

        var fareZoneStack = new VerticalStackLayout { Spacing = 10 };
        fareZoneStack.Children.Add(CreateHeadingLabel("Tarifbereich"));
        fareZoneStack.Children.Add(CreateBoundBodyLabel("SelectedProduct.Preisstufe", "Preisstufe {0}"));
        detailsStack.Children.Add(fareZoneStack);

        var validFromStack = new VerticalStackLayout { Spacing = 10 };
        validFromStack.Children.Add(CreateHeadingLabel("Gültig ab"));
        validFromStack.Children.Add(CreateBoundBodyLabel("ValidFrom", "{0:dd.MM.yyyy, HH:mm} Uhr"));
        detailsStack.Children.Add(validFromStack);

        var ticketForMeRow = new HorizontalStackLayout { Margin = new Thickness(0, 5, 0, 10) };
        var ticketForMeSwitch = new Switch { HorizontalOptions = LayoutOptions.Start };
        ticketForMeSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsTicketForMe"));
        ticketForMeSwitch.SetDynamicResource(Switch.OnColorProperty, "Primary");
        ticketForMeSwitch.SetDynamicResource(Switch.ThumbColorProperty, "PrimaryDark");
        ticketForMeSwitch.Scale = PerPlatform(iOS: 1.0, android: 1.5);
        ticketForMeRow.Children.Add(ticketForMeSwitch);

        var ticketStatusLabel = new Label
        {
            Margin = new Thickness(20, 0, 0, 0),
            VerticalOptions = LayoutOptions.Center
        };
        ticketStatusLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyMLabelStyle");
        ticketStatusLabel.SetBinding(Label.TextProperty, new Binding("TicketStatusText"));
        ticketForMeRow.Children.Add(ticketStatusLabel);
        detailsStack.Children.Add(ticketForMeRow);

        var passengerStack = new VerticalStackLayout
        {
            Margin = new Thickness(0, 0, 0, 20),
            Spacing = 10
        };
        passengerStack.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsTicketForMe", converter: (IValueConverter)StaticResource("NegationConverter")));

        TicketDataForm = new RadDataForm
        {
            AutoGenerateItems = false,
            HeaderDisplayOptions = default(DataFormHeaderDisplayOptions),
            ValidationMode = default(DataFormValidationMode)
        };
        TicketDataForm.SetDynamicResource(RadDataForm.ErrorLabelStyleProperty, "ErrorLabelStyle");
        TicketDataForm.Items.Add(new DataFormCustomEditor
        {
            PropertyName = "Vorname",
            EditorTemplate = new ControlTemplate(CreateVornameEntryTemplate().CreateContent)
        });
        TicketDataForm.Items.Add(new DataFormCustomEditor
        {
            PropertyName = "Nachname",
            EditorTemplate = new ControlTemplate(CreateNachnameTemplate().CreateContent)
        });
        TicketDataForm.Items.Add(new DataFormCustomEditor
        {
            PropertyName = "Geburtsdatum",
            EditorTemplate = new ControlTemplate(CreateGeburtsdatumTemplate().CreateContent)
        });
        passengerStack.Children.Add(TicketDataForm);
        detailsStack.Children.Add(passengerStack);

        var priceStack = new VerticalStackLayout
        {
            Margin = new Thickness(0, 0, 0, 10),
            HorizontalOptions = LayoutOptions.End,
            Spacing = 5
        };
        var priceLabel = new Label { HorizontalTextAlignment = TextAlignment.End };
        priceLabel.SetDynamicResource(VisualElement.StyleProperty, "TitleLabelStyle");
        priceLabel.SetBinding(Label.TextProperty,
            new Binding("SelectedProduct.PreisInCent", converter: (IValueConverter)StaticResource("EuroCentToEuroConverter")));
        priceLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryDark");
        priceStack.Children.Add(priceLabel);
        priceStack.Children.Add(new Label
        {
            Style = (Style)StaticResource("BodySBoldLabelStyle"),
            Text = "Hinweis zur MwSt"
        });
        detailsStack.Children.Add(priceStack);

        detailsStack.Children.Add(CreateHintBorder(
            "Sie sind nicht angemeldet. Wenn Sie Tickets kaufen wollen, müssen Sie angemeldet sein.",
            "OpenLoginCommand",
            AccountStatus.NotLoggedIn,
            AccountStatus.LoggedInAndNotVerified,
            AccountStatus.LoggedInAndVerified));

        detailsStack.Children.Add(CreateHintBorder(
            "Dein Account ist noch nicht verifiziert. Um Tickets zu kaufen oder Abos abzuschließen, ergänze bitte deine persönlichen Informationen im Profil.",
            "OpenEditProfileCommand",
            AccountStatus.LoggedInAndNotVerified,
            AccountStatus.NotLoggedIn,
            AccountStatus.LoggedInAndVerified));

        var buttonGrid = new Grid
        {
            Margin = new Thickness(0, 5, 0, 15),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(1, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(3, GridUnitType.Star))
            },
            ColumnSpacing = 30,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Center
        };
        buttonGrid.Triggers.Add(CreateVisibilityTrigger(typeof(Grid), AccountStatus.LoggedInAndVerified, true));
        buttonGrid.Triggers.Add(CreateVisibilityTrigger(typeof(Grid), AccountStatus.NotLoggedIn, false));
        buttonGrid.Triggers.Add(CreateVisibilityTrigger(typeof(Grid), AccountStatus.LoggedInAndNotVerified, false));

        var addToCartButton = new Button
        {
            HeightRequest = 45,
            HorizontalOptions = LayoutOptions.Fill,
            ImageSource = ImageSource.FromFile("cart_icon"),
            VerticalOptions = LayoutOptions.Center,
            CornerRadius = PerPlatform(iOS: 23, android: 30)
        };
        addToCartButton.SetBinding(Button.CommandProperty, new Binding("AddToWarenkorbCommand"));
        addToCartButton.SetDynamicResource(VisualElement.StyleProperty, "UpdateButtonStyle");
        buttonGrid.Children.Add(addToCartButton);

        var payButton = new Button
        {
            HeightRequest = 45,
            HorizontalOptions = LayoutOptions.Fill,
            Text = "Bezahlen",
            VerticalOptions = LayoutOptions.Center,
            CornerRadius = PerPlatform(iOS: 23, android: 30)
        };
        Grid.SetColumn(payButton, 1);
        payButton.SetBinding(Button.CommandProperty, new Binding("ShowCheckoutPopupCommand"));
        payButton.SetDynamicResource(VisualElement.StyleProperty, "BaseButtonStyle");
        buttonGrid.Children.Add(payButton);
        detailsStack.Children.Add(buttonGrid);

        var productTextStack = new VerticalStackLayout { Spacing = 10 };
        productTextStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsProductTextVisible"));
        productTextStack.Children.Add(CreateHeadingLabel("Zusatzinformationen"));
        var productTextLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 10),
            Style = (Style)StaticResource("BodySLabelStyle")
        };
        productTextLabel.SetBinding(Label.TextProperty, new Binding("ProductText"));
        productTextStack.Children.Add(productTextLabel);
        detailsStack.Children.Add(productTextStack);

        contentGrid.Children.Add(detailsStack);

        var mainGrid = new Grid();
        mainGrid.Children.Add(busyIndicator);
        mainGrid.Children.Add(contentGrid);

        Content = new ScrollView { Content = mainGrid };
    }

    /// <summary>
    /// Looks up the page resources, then the application resources, and returns null if neither
    /// holds the key.
    /// </summary>
    private object StaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// The tint comes from the PrimaryDark resource, read once when the icon is created.
    /// </summary>
    private Image CreateCheckIcon()
    {
        var icon = new Image
        {
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.Start,
            Source = ImageSource.FromFile("check_icon"),
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 25
        };
        var tint = new IconTintColorBehavior();
        tint.SetValue(IconTintColorBehavior.TintColorProperty, StaticResource("PrimaryDark"));
        icon.Behaviors.Add(tint);
        return icon;
    }

    private Label CreateHeadingLabel(string text)
    {
        return new Label
        {
            Style = (Style)StaticResource("BodyLBoldLabelStyle"),
            Text = text
        };
    }

    /// <summary>
    /// A null stringFormat binds the raw value, as for the start and destination names.
    /// </summary>
    private Label CreateBoundBodyLabel(string path, string stringFormat)
    {
        var label = new Label { Style = (Style)StaticResource("BodyMLabelStyle") };
        label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
        return label;
    }

    /// <summary>
    /// Adds three triggers: visible for shownFor, hidden for the two other statuses. For example,
    /// the login hint shows only for NotLoggedIn. Tapping anywhere on the box runs the command
    /// found at commandPath.
    /// </summary>
    private static Border CreateHintBorder(string text, string commandPath, AccountStatus shownFor, AccountStatus hiddenFor, AccountStatus alsoHiddenFor)
    {
        var border = new Border
        {
            Margin = new Thickness(20, 10, 20, 10),
            Padding = new Thickness(10),
            BackgroundColor = Color.FromArgb("#E0E0E0"),
            Stroke = Brush.Black,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(0) }
        };
        border.Triggers.Add(CreateVisibilityTrigger(typeof(Border), shownFor, true));
        border.Triggers.Add(CreateVisibilityTrigger(typeof(Border), hiddenFor, false));
        border.Triggers.Add(CreateVisibilityTrigger(typeof(Border), alsoHiddenFor, false));

        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
        border.GestureRecognizers.Add(tap);

        var hintGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            }
        };
        hintGrid.Children.Add(new Image
        {
            Margin = new Thickness(0, 0, 10, 0),
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Start,
            Source = ImageSource.FromFile("info_icon"),
            VerticalOptions = LayoutOptions.Start,
            WidthRequest = 24
        });

        var hintLabel = new Label
        {
            Text = text,
            TextColor = Colors.Black,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(hintLabel, 1);
        hintLabel.SetDynamicResource(VisualElement.StyleProperty, "BodySLabelStyle");
        hintGrid.Children.Add(hintLabel);

        border.Content = hintGrid;
        return border;
    }

    /// <summary>
    /// Sets IsVisible to isVisible whenever the bound AccountStatus equals status.
    /// </summary>
    private static DataTrigger CreateVisibilityTrigger(Type targetType, AccountStatus status, bool isVisible)
    {
        var trigger = new DataTrigger(targetType)
        {
            Binding = new Binding("AccountStatus"),
            Value = status
        };
        trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible });
        return trigger;
    }

    /// <summary>
    /// Returns an OnPlatform&lt;T&gt;, which is converted to the current platform's value. The
    /// switch scale, for example, becomes 1.0 on iOS and 1.5 on Android.
    /// </summary>
    private static T PerPlatform<T>(T iOS, T android)
    {
        var onPlatform = new OnPlatform<T>();
        onPlatform.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = iOS });
        onPlatform.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = android });
        return onPlatform;
    }
}
