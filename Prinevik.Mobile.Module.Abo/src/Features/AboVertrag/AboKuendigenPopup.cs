/*
 * Builds a bottom-anchored popup for cancelling a subscription, in which the user picks an end
 * date from a month-by-month list and confirms. The whole layout is created in code inside
 * OnPropertyChanged, and only when MinDate changes, so MinDate has to be set after MaxDate and
 * SelectedDate for the date list and label to use their current values. Picking a date goes
 * through a nested list picker that calls ChosenDateCommand, which writes SelectedDate and
 * refreshes the label. The confirm button hands SelectedDate to the bound
 * CancelSubscriptionCommand and closes the popup.
 */
using CommunityToolkit.Maui.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Primitives;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;

using Prinevik.Helpers;

using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

public sealed class AboKuendigenPopup : Popup
{
    /// <summary>
    /// Nullable: it stays null until the user picks a date from the list, because the label's
    /// fallback to MinDate never writes this property.
    /// </summary>
    public static readonly BindableProperty SelectedDateProperty =
        BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(AboKuendigenPopup), null, BindingMode.TwoWay);

    /// <summary>
    /// Static defaults are evaluated once, when the type is initialised, so the default MinDate and
    /// MaxDate reflect that moment rather than the time a popup opens.
    /// </summary>
    public static readonly BindableProperty MinDateProperty =
        BindableProperty.Create(nameof(MinDate), typeof(DateTime), typeof(AboKuendigenPopup), DateTime.Now, BindingMode.TwoWay);

    public static readonly BindableProperty MaxDateProperty =
        BindableProperty.Create(nameof(MaxDate), typeof(DateTime), typeof(AboKuendigenPopup), DateTime.Now.AddMonths(6), BindingMode.TwoWay);

    /// <summary>
    /// Receives the chosen date, possibly null, as its parameter when the confirm button is
    /// pressed.
    /// </summary>
    public static readonly BindableProperty CancelSubscriptionCommandProperty =
        BindableProperty.Create(nameof(CancelSubscriptionCommand), typeof(ICommand), typeof(AboKuendigenPopup), null, BindingMode.TwoWay);

    public DateTime? SelectedDate
    {
        get => (DateTime?)GetValue(SelectedDateProperty);
        set
        {
            SetValue(SelectedDateProperty, value);
            // Keeps the visible label in step when the value comes through this setter, as it does
            // from ChosenDateCommand.
            KuendigenDateLabel.Text = value?.ToString("dd.MM.yyyy") ?? null;
        }
    }

    public DateTime MinDate
    {
        get => (DateTime)GetValue(MinDateProperty);
        set => SetValue(MinDateProperty, value);
    }

    public DateTime MaxDate
    {
        get => (DateTime)GetValue(MaxDateProperty);
        set => SetValue(MaxDateProperty, value);
    }

    public ICommand CancelSubscriptionCommand
    {
        get => (ICommand)GetValue(CancelSubscriptionCommandProperty);
        set => SetValue(CancelSubscriptionCommandProperty, value);
    }

    public ICommand CloseCommand { get; }
    public ICommand ChosenDateCommand { get; }
    private Label KuendigenDateLabel { get; set; }

    public AboKuendigenPopup()
    {
        // Closing is left to the header's close button and the confirm button.
        CanBeDismissedByTappingOutsideOfPopup = false;
        ChosenDateCommand = new Command<DateTime?>(selectedDate => SelectedDate = selectedDate);
        // Closes without a result and without running CancelSubscriptionCommand.
        CloseCommand = new Command(() => Close(null));
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Only a MinDate change triggers a build, and each rebuild replaces Content and
        // KuendigenDateLabel with new instances.
        if (propertyName == nameof(MinDate))
        {
            // Converts the screen width from pixels to device-independent units so the sheet spans
            // the display; for example, 1080 px at density 3 gives 360.
            var width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
            VerticalOptions = LayoutAlignment.End;

            var mainGrid = new Grid
            {
                BackgroundColor = Colors.White,
                WidthRequest = width,
                VerticalOptions = LayoutOptions.End,
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                Padding = new Thickness(20)
            };

            var stackLayout = new VerticalStackLayout { Spacing = 15 };

            // Header
            var headerGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            headerGrid.Add(new Label { Text = "Abo kündigen", Style = ResourceHelper.TryGetResourceStyle("SubTitleLabelStyle"), VerticalOptions = LayoutOptions.Center });
            // Placed in column 1, row 0, so the close icon sits to the right of the title, which
            // fills the star column.
            headerGrid.Add(new ImageButton { Source = "abo_close_icon", HeightRequest = 24, WidthRequest = 24, Command = CloseCommand, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center }, 1, 0);
            stackLayout.Add(headerGrid);

            stackLayout.Add(new Label { Text = "Das Abo wird zum nächstmöglichen Zeitpunkt gekündigt.", Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle") });
            stackLayout.Add(new Label { Text = "Datum auswählen", Style = ResourceHelper.TryGetResourceStyle("BodyMBoldLabelStyle") });

            var dateBorder = new Border
            {
                Padding = new Thickness(10),
                Stroke = Colors.Black,
                StrokeShape = new RoundRectangle { CornerRadius = 5 }
            };

            var DateList = new ObservableCollection<object>();

            // One entry per month from MinDate through MaxDate, each after MinDate at its month's
            // end, e.g. 31 Jan to 31 Jul gives seven dates (28 Feb, 31 Mar, ...); if MaxDate is
            // before MinDate the list is empty.
            for (var date = MinDate; date <= MaxDate; date = Briraria.DateTimeExtensions.AtLastDay(date.AddMonths(1)))
                DateList.Add(date);

            var dateGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }
                },
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
                VerticalOptions = LayoutOptions.Center,
                GestureRecognizers = { new TapGestureRecognizer { Command = new Command(async () =>
                {
                    // The picker is seeded with the current selection and reports the user's
                    // choice back through ChosenDateCommand rather than through a return value.
                    var kuendigenDatePopup = new CustomListValuePicker { SelectionList = DateList, SelectedValue = SelectedDate, ChosenValueCommand = ChosenDateCommand, UseLastDayOfMonth = true };
                    await Shell.Current.CurrentPage.ShowPopupAsync(kuendigenDatePopup);
                }) } }
            };

            // Shows MinDate in day.month.year form when nothing is selected yet; that fallback is
            // for display only.
            KuendigenDateLabel = new Label { Text = SelectedDate?.ToString("dd.MM.yyyy") ?? MinDate.ToString("dd.MM.yyyy"), Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle"), VerticalTextAlignment = TextAlignment.Center };
            var dropdownImage = new Image { Source = "dropdown_icon", HeightRequest = 30, WidthRequest = 30 };

            dateGrid.Add(KuendigenDateLabel);
            dateGrid.Add(dropdownImage, 1, 0);
            dateBorder.Content = dateGrid;
            stackLayout.Add(dateBorder);

            // Runs the bound command with SelectedDate, which is null if the user never picked
            // from the list, then closes; with no command bound it only closes.
            stackLayout.Add(new Button { Text = "Abo kündigen", Style = ResourceHelper.TryGetResourceStyle("BaseButtonStyle"), FontAttributes = FontAttributes.Bold, Command = new Command(() => { CancelSubscriptionCommand?.Execute(SelectedDate); Close(); }), HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(0, 10, 0, 10) });

            mainGrid.Children.Add(stackLayout);
            Content = mainGrid;
        }
    }
}
