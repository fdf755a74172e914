/*
 * Shows a white panel at the bottom of the screen with a title, a close button and a list of
 * selectable values, and puts a check icon next to the current value. Any change to SelectionList,
 * SelectedValue or UseLastDayOfMonth throws away the content and builds it again: BuildContent
 * stacks the header from BuildHeader above the rows from BuildSelectionStack, and
 * CreateSelectionItem builds each row. Tapping a row stores the item as SelectedValue, passes it
 * to ChosenValueCommand and closes the popup. DateTime items are shown either with DateTimeFormat
 * or as the last day of their month, and all other items are shown with ToString.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;
using Prinevik.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag
{
    public sealed class CustomListValuePicker : Popup
    {
        public static readonly BindableProperty TitleLabelTextProperty =
            BindableProperty.Create(nameof(TitleLabelText), typeof(string), typeof(CustomListValuePicker),
                defaultValue: "Datum auswählen");

        public static readonly BindableProperty SelectionListProperty =
            BindableProperty.Create(nameof(SelectionList), typeof(ObservableCollection<object>), typeof(CustomListValuePicker),
                default(ObservableCollection<object>));

        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(CustomListValuePicker));

        /// <summary>
        /// Only read while rows are built, so a new format shows up at the next rebuild caused by
        /// one of the three watched properties.
        /// </summary>
        public static readonly BindableProperty DateTimeFormatProperty =
            BindableProperty.Create(
                nameof(DateTimeFormat),
                typeof(string),
                typeof(CustomListValuePicker),
                defaultValue: "MMMM yyyy"
            );

        public static readonly BindableProperty ChosenValueCommandProperty =
            BindableProperty.Create(
                nameof(ChosenValueCommand),
                typeof(ICommand),
                typeof(CustomListValuePicker)
            );

        /// <summary>
        /// When true, each DateTime item is shown as the last day of its month in dd.MM.yyyy
        /// format, and DateTimeFormat is not used.
        /// </summary>
        public static readonly BindableProperty UseLastDayOfMonthProperty =
            BindableProperty.Create(
                nameof(UseLastDayOfMonth),
                typeof(bool),
                typeof(CustomListValuePicker),
                default(bool)
            );

        public bool UseLastDayOfMonth
        {
            get => (bool)GetValue(UseLastDayOfMonthProperty);
            set => SetValue(UseLastDayOfMonthProperty, value);
        }

        public string TitleLabelText
        {
            get => (string)GetValue(TitleLabelTextProperty);
            set => SetValue(TitleLabelTextProperty, value);
        }

        public ObservableCollection<object> SelectionList
        {
            get => (ObservableCollection<object>)GetValue(SelectionListProperty);
            set => SetValue(SelectionListProperty, value);
        }

        public object SelectedValue
        {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public string DateTimeFormat
        {
            get => (string)GetValue(DateTimeFormatProperty);
            set => SetValue(DateTimeFormatProperty, value);
        }

        public ICommand ChosenValueCommand
        {
            get => (ICommand)GetValue(ChosenValueCommandProperty);
            set => SetValue(ChosenValueCommandProperty, value);
        }

        public ICommand CloseCommand { get; }

        public CustomListValuePicker()
        {
            // The user can leave only through the close button or by choosing a row.
            CanBeDismissedByTappingOutsideOfPopup = false;

            // Created once, so every rebuilt header binds its close button to this same command
            // instance.
            CloseCommand = new Command(() => Close());
        }

        /// <summary>
        /// Setting any of the watched properties rebuilds the content as a whole, so rows built
        /// earlier and their tap handlers are dropped.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(SelectionList)
                || propertyName == nameof(SelectedValue)
                || propertyName == nameof(UseLastDayOfMonth))
            {
                // When this assignment changes the value, it raises SelectedValue again and the
                // content is built in that nested call and then once more here. With an empty or
                // null list, FirstOrDefault gives null, the value stays null and the code does not
                // recurse.
                if (SelectedValue == null)
                {
                    SelectedValue = SelectionList?.FirstOrDefault();
                }

                Content = BuildContent();
            }
        }

        private View BuildContent()
        {
            var displayMetrics = DeviceDisplay.MainDisplayInfo;
            // Converts physical pixels to device-independent units, for example 1080 px at density
            // 2.75 gives about 392.7 units, so the panel spans the full screen width.
            var screenWidth = displayMetrics.Width / displayMetrics.Density;

            // The popup fills the height so that the panel, aligned to End, sits at the bottom
            // edge.
            VerticalOptions = LayoutAlignment.Fill;

            var background = new Grid
            {
                BackgroundColor = Colors.White,
                WidthRequest = screenWidth,
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(0, 10, 0, 100),
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var listStack = new VerticalStackLayout
            {
                Spacing = 0
            };

            listStack.Children.Add(BuildHeader());
            listStack.Children.Add(new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromArgb("#12121240"),
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 10, 0, 0) // Abstand über der Linie
            });

            listStack.Children.Add(BuildSelectionStack());

            background.Children.Add(listStack);

            return background;
        }

        private View BuildHeader()
        {
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Padding = new Thickness(20, 10),
            };

            var label = new Label
            {
                Text = TitleLabelText,
                Style = ResourceHelper.TryGetResourceStyle("SubTitleLabelStyle"),
                VerticalOptions = LayoutOptions.Center
            };

            // The binding keeps the title current without a rebuild, because TitleLabelText is not
            // among the properties that trigger one.
            label.SetBinding(Label.TextProperty, new Binding(nameof(TitleLabelText), source: this));

            var closeBtn = new ImageButton
            {
                Source = "abo_close_icon",
                HeightRequest = 24,
                WidthRequest = 24,
                Command = CloseCommand,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };

            grid.Add(label, 0, 0);
            grid.Add(closeBtn, 1, 0);

            return grid;
        }

        private View BuildSelectionStack()
        {
            var listStack = new VerticalStackLayout
            {
                Spacing = 0
            };

            // A null list leaves only the header and its separator line.
            foreach (var item in SelectionList ?? new ObservableCollection<object>())
            {
                listStack.Children.Add(CreateSelectionItem(item));
                // A separator follows every row, including the last one.
                listStack.Children.Add(new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromArgb("#12121240"),
                    HorizontalOptions = LayoutOptions.Fill
                });
            }
            return listStack;
        }

        private View CreateSelectionItem(object item)
        {
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Padding = new Thickness(20, 15, 20, 15),
                BackgroundColor = Colors.Transparent
            };

            var tapGesture = new TapGestureRecognizer();
            // Each handler keeps its own item. Setting SelectedValue first triggers a rebuild
            // before the command runs, and the popup closes even when the command is null or
            // CanExecute returns false.
            tapGesture.Tapped += (s, e) =>
            {
                SelectedValue = item;

                if (ChosenValueCommand?.CanExecute(item) == true)
                {
                    ChosenValueCommand.Execute(item);
                }

                Close();
            };
            grid.GestureRecognizers.Add(tapGesture);

            // MinValue is only a placeholder and is read only when the item really is a DateTime.
            var date = item is DateTime dt ? dt : DateTime.MinValue;

            // Example: a DateTime of 10 February 2024 gives "29.02.2024" when UseLastDayOfMonth is
            // true. Otherwise the default "MMMM yyyy" gives the month name and the year in the
            // current culture.
            var display = item is DateTime
                ? (UseLastDayOfMonth
                    ? new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).ToString("dd.MM.yyyy")
                    : date.ToString(DateTimeFormat))
                : item.ToString();

            var label = new Label
            {
                Text = display,
                Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };

            // The icon is hidden on every row except the one whose item equals SelectedValue.
            var checkIcon = new Image
            {
                Source = "check_green.svg",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 24,
                WidthRequest = 24,
                IsVisible = Equals(item, SelectedValue)
            };

            grid.Add(label, 0, 0);
            grid.Add(checkIcon, 1, 0);

            return grid;
        }

    }
}
