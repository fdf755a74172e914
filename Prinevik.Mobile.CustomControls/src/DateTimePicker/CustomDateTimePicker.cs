using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prinevik.Helpers;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.CustomControls.DateTimePicker
{
    public class CustomDateTimePicker : RadTimePicker
    {
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            nameof(SelectedDate),
            typeof(DateTime?),
            typeof(CustomDateTimePicker),
            null,
            BindingMode.TwoWay,
            propertyChanged: OnSelectedDateChanged
        );

        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(
            nameof(HeaderTemplate),
            typeof(Microsoft.Maui.Controls.ControlTemplate),
            typeof(CustomDateTimePicker),
            null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (bindable is CustomDateTimePicker timePicker)
                {
                    // Rebuilt on every change; a null value falls back to the default segmented
                    // header.
                    timePicker.PopupSettings.HeaderTemplate = timePicker.CreateHeaderTemplate();
                }
            }
        );

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public Microsoft.Maui.Controls.ControlTemplate HeaderTemplate
        {
            get => (Microsoft.Maui.Controls.ControlTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        private string? displayText;

        public string? DisplayText
        {
            get { return displayText; }
            set
            {
                displayText = value;
                OnPropertyChanged(nameof(DisplayText));
            }
        }

        public CustomDateTimePicker()
        {
            DisplayTemplate = CreateDefaultDisplayTemplate();
            PlaceholderLabelStyle = ResourceHelper.TryGetResourceStyle("TimePickerDisplayStyle");
            Style = ResourceHelper.TryGetResourceStyle("FahrplansucheTimePicker");
            DisplayLabelStyle = ResourceHelper.TryGetResourceStyle("TimePickerDisplayStyle");
            SpinnerHeaderStyle = ResourceHelper.TryGetResourceStyle("FahrplansucheTimePickerSpinnerHeader");
            PopupSettings = new PickerPopupSettings
            {
                HeaderTemplate = CreateHeaderTemplate(),
                HeaderLabelStyle = ResourceHelper.TryGetResourceStyle("FahrplansucheTimePickerHeaderLabel"),
                FooterTemplate = CreateDefaultFooterTemplate(),
                FooterStyle = ResourceHelper.TryGetResourceStyle("TimePickerFooter")
            };
            SelectionChanged += (sender, args) =>
            {
                // Nothing is merged here until SelectedDate has a value; a picker whose SelectedDate
                // starts as null takes its first value from the OK button, a binding or outside.
                if (SelectedDate.HasValue && Time.HasValue)
                {
                    UpdateSelectedDate();

                }
            };
        }

        private void UpdateSelectedDate()
        {

            if (Time.HasValue)
            {


                //Wir erstellen einen neues DateTime-Objekt aus dem aus dem ausgewählten Datum (Jahr, Monat, Tag - DatePicker-Selection)
                // und der aktuellen Uhrzeit (Stunden, Minuten - TimePicker-Seletion) [wird über ein TimeSpan gefiltert].
                if (datePicker != null)
                {
                    // The day comes from the footer DatePicker, not from SelectedDate, so a day
                    // chosen with the arrows or the date field is taken over only when this runs;
                    // datePicker is set only once the footer template has been built, and nothing
                    // is merged before.
                    DateTime onlyDate = datePicker.Date.Value.Date;
                    TimeSpan timeSpan = Time.Value;
                    DateTime newDateTime = onlyDate.Add(timeSpan);

                    //! Auch wenn dieses Datum in Total aktuell ist, müssen wir dennoch sicherstellen, dass am SelectedDate Objekt
                    //! die Änderungen ebenfalls "registiert" werden.
                    //! Somit vergleichen wir ob das Datum in Total (also Datum + aktuelle Uhrzeit) ungleich dem selektierten Datum ist,
                    //! wir aber dennoch im SelectedDate gespeichert bekommen wollen.
                    bool isSameTotal = SelectedDate.HasValue && IsSameDateTime(SelectedDate.Value, newDateTime);

                    // An empty SelectedDate always takes the merged value. Compares to the minute,
                    // so a change in seconds alone never writes SelectedDate and never triggers
                    // OnSelectedDateChanged.
                    if (!isSameTotal)
                    {
                        // Writing here raises OnSelectedDateChanged, which pushes the parts back
                        // into the pickers; those already match, so the round trip stops there.
                        SelectedDate = newDateTime;
                        //! Updaten der Seite nach Änerungen am Datum ist im OnSelectedDateChanged gemacht.
                    }
                }
            }
        }

        private static void OnSelectedDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null new value matches no pattern here, so clearing SelectedDate leaves the
            // pickers and the display text untouched.
            if (bindable is CustomDateTimePicker picker && newValue is DateTime newDate)
            {
                //Wir zerlegen nun den neuen Wert des Datum in seine Bestandteile:
                //Datum - Wird verwendet für das Setzen des DatePicker-Wertes
                DateTime newDateValue = newDate.Date;
                //Uhrzeit - Wird verwendet für das Setzen des TimePicker-Wertes
                TimeSpan newTimeOfDay = newDate.TimeOfDay;

                // A picker that is not built yet or holds no time does not show the value either.
                bool isSameValueSelected = picker.datePicker != null;
                bool isSameValueTime = picker.Time.HasValue;

                //Prüfen ob der neue Wert des Datum umbedingt abweicht (im Datum entspricht - Jahr, Monat, Tag)?
                if (picker.datePicker != null && picker.datePicker.Date != newDateValue)
                {
                    //Ungleich, d.h. wir müssen das Datum im DatePicker Attributwert neu setzen.
                    isSameValueSelected = false;
                    //! Gleich wäre nicht nötig, da der DatePicker bereits den Wert hat - und die individueller Tag-Wert im ausgewählt ist.
                    //! Falls wir diese if-Behingung setzen, wird keine Änderung am UI durchgeführt und mögliche "fehlerhafte Werte"
                    //! belassen.
                    if (picker.datePicker != null && !isSameValueSelected)
                    {
                        picker.datePicker.Date = newDateValue;
                    }
                }

                //Prüfen ob der neue Wert der Uhrzeit umbedingt abweicht (in der Uhrzeit - Stunden, Minuten)?
                if (picker.Time.HasValue && (picker.Time.Value.Hours != newTimeOfDay.Hours || picker.Time.Value.Minutes != newTimeOfDay.Minutes))
                {
                    //Ungleich, d.h. wir müssen die Uhrzeit im TimePicker Attributwert neu setzen.
                    //! Gleich wäre nicht nötig, da der TimePicker bereits den Wert hat - und individückker Uhrzeit-Wert im ausgewählt ist.
                    isSameValueTime = false;
                    // Setting Time may raise SelectionChanged, which calls UpdateSelectedDate; the
                    // merged value then equals newDate to the minute, so no further write follows.
                    picker.Time = newTimeOfDay;
                }

                //Zu Aktualisierende Attribute des Datum- und Uhrzeit-Pickers neu erfolgreich gesetzt. Wir aktualisieren nun den Anzeigetext.
                if (!isSameValueSelected || !isSameValueTime)
                {
                    // The text changes only when a picker part differed or was missing, so a
                    // SelectedDate set from outside that already matches both pickers keeps the old
                    // text.
                    picker.UpdateDisplayText();
                }

            }
        }

        private bool IsSameDateTime(DateTime date, DateTime newDate) {

            return date.Date == newDate.Date &&
                          date.Hour == newDate.Hour &&
                          date.Minute == newDate.Minute;

        }

        private void UpdateDisplayText()
        {
            if (SelectedDate.HasValue)
            {

                // The placeholder is shown when the selection falls in the current minute, e.g.
                // 14:05 today while the clock reads 14:05:40; a minute later the same value shows
                // as date text.
                bool isSameSelected = IsSameDateTime(SelectedDate.Value, DateTime.Now);

                if (isSameSelected)
                {
                    // DisplayText is set only when SelectedDate has a value; when it is null the
                    // previous text stays.
                    DisplayText = Placeholder.ToString();

                }
                else
                {
                    // ddd gives the abbreviated weekday of the current culture, e.g. "Mo.,
                    // 03.06.2024 14:05" under a German culture.
                    DisplayText = SelectedDate!.Value.ToString("ddd, dd.MM.yyyy HH:mm");
                }

            }
            // These two flags are computed properties with no change notification of their own, so
            // the arrow images are re-enabled or disabled only when this method runs.
            OnPropertyChanged(nameof(IsNotTodaySelected));
            OnPropertyChanged(nameof(IsNotMaxDateSelected));
        }

        /// <summary>
        /// Compares the full value against midnight today, so any time later today already counts
        /// as not today and enables the back arrow.
        /// </summary>
        public bool IsNotTodaySelected => SelectedDate.HasValue && SelectedDate.Value > DateTime.Today;

        /// <summary>
        /// Compared against the current moment one year ahead, so the bound moves with the clock.
        /// </summary>
        public bool IsNotMaxDateSelected => SelectedDate.HasValue && SelectedDate.Value < DateTime.Now.AddYears(1);


        private ControlTemplate CreateDefaultDisplayTemplate()
        {
            return new ControlTemplate(() =>
            {
                var label = new Label
                {
                    Style = ResourceHelper.TryGetResourceStyle("TimePickerDisplayStyle"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Fill, // Make the label fill the entire width
                    Margin = new Thickness(0, 10, 0, 10)
                };

                // Set the binding of the label's Text property
                label.SetBinding(Label.TextProperty, new Binding("DisplayText", source: this));

                var tapGestureRecognizer = new TapGestureRecognizer();
                // Tapping the shown text opens or closes the popup through the templated parent's
                // ToggleCommand.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ToggleCommand", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));

                label.GestureRecognizers.Add(tapGestureRecognizer);

                return label;
            });
        }

        private ControlTemplate CreateDefaultFooterTemplate()
        {
            return new ControlTemplate(() =>
            {
                // Create the Grid to define the layout structure
                var containerGrid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } },
                    ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() }

                };

                var constantsGrid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
                    ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = GridLength.Star }, new ColumnDefinition { Width = GridLength.Auto } }

                };

                // Create the Image controls
                var previousDayImage = new Image
                {
                    Source = "arrow_left.png",
                    HorizontalOptions = LayoutOptions.Start,
                    GestureRecognizers = {
                    new TapGestureRecognizer
                    {
                        Command = new Command(OnPreviousDayTapped)
                    }
                }
                };
                // The arrows follow SelectedDate, not the DatePicker date, so their enabled state
                // can differ from the day shown until OK is pressed.
                previousDayImage.SetBinding(IsEnabledProperty, new Binding("IsNotTodaySelected", source: this));

                constantsGrid.Children.Add(previousDayImage);
                Grid.SetColumn(previousDayImage, 0);

                // A new DatePicker is made each time the footer template is inflated and the field
                // always points to the latest one, which is the one UpdateSelectedDate reads.
                datePicker = new Microsoft.Maui.Controls.DatePicker
                {
                    Date = SelectedDate ?? DateTime.Today,
                    MinimumDate = DateTime.Today,
                    MaximumDate = DateTime.Now.AddYears(1),
                    Format = "dd.MM.yyyy",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                };

                constantsGrid.Children.Add(datePicker);
                Grid.SetColumn(datePicker, 1);

                var nextDayImage = new Image
                {
                    Source = "arrow_right.png",
                    HorizontalOptions = LayoutOptions.End,
                    GestureRecognizers = {
                    new TapGestureRecognizer
                    {
                        Command = new Command(OnNextDayTapped)
                    }
                }
                };

                nextDayImage.SetBinding(IsEnabledProperty, new Binding("IsNotMaxDateSelected", source: this));

                constantsGrid.Children.Add(nextDayImage);
                Grid.SetColumn(nextDayImage, 2);

                containerGrid.Children.Add(constantsGrid);
                Grid.SetRow(constantsGrid, 0);
                Grid.SetColumnSpan(constantsGrid, 2);

                var buttonsGrid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
                    ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = GridLength.Auto } },

                    Margin = new Thickness(0, 20, 0, 0),
                    HorizontalOptions = LayoutOptions.End,
                };


                var cancelButton = new RadButton
                {
                    Text = "ABBRECHEN",
                    Style = ResourceHelper.TryGetResourceStyle("PickerFooterTemplateAbbrechenButton")
                };

                cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelCommand", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));

                buttonsGrid.Children.Add(cancelButton);
                Grid.SetColumn(cancelButton, 0);

                var okButton = new RadButton
                {
                    Text = "OK",
                    Style = ResourceHelper.TryGetResourceStyle("PickerFooterTemplateOkButton")
                };

                okButton.SetBinding(Button.CommandProperty, new Binding("AcceptCommand", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));
                // This runs beside AcceptCommand; merging first means UpdateDisplayText reads the
                // already-updated SelectedDate.
                okButton.Clicked += (s, e) =>
                {
                    //Button clicked. Datum und Uhrzeit speichern. Danach UI aktualisieren.
                    UpdateSelectedDate();
                    UpdateDisplayText();
                };

                buttonsGrid.Children.Add(okButton);
                Grid.SetColumn(okButton, 1);

                containerGrid.Children.Add(buttonsGrid);
                Grid.SetRow(buttonsGrid, 1);
                Grid.SetColumn(buttonsGrid, 1);

                return containerGrid;
            });
        }

        private void OnPreviousDayTapped()
        {
            // The checks mirror the DatePicker bounds, so a tap never moves the date below today
            // or beyond the one-year limit; both handlers rely on the footer having been built.
            if (datePicker!.Date > DateTime.Today)
            {
                datePicker!.Date = datePicker!.Date.Value.AddDays(-1);
            }
        }
        private void OnNextDayTapped()
        {
            if (datePicker!.Date < DateTime.Now.AddYears(1))
            {
                datePicker!.Date = datePicker!.Date.Value.AddDays(1);
            }
        }


        private Microsoft.Maui.Controls.DatePicker? datePicker;

        private Microsoft.Maui.Controls.ControlTemplate CreateHeaderTemplate()
        {
            // A template set through HeaderTemplate is used as it is; the single "Start" segment
            // is built only when none is set.
            if (HeaderTemplate != null)
            {
                return HeaderTemplate;
            }
            return new Microsoft.Maui.Controls.ControlTemplate(() =>
            {
                var grid = new RadSegmentedControl
                {
                    VerticalOptions = LayoutOptions.Start,
                    ItemsSource = new string[]
                    {
                        "Start",
                    },
                    SelectedItem = "Start"
                };
                return grid;
            });
        }
    }
}
