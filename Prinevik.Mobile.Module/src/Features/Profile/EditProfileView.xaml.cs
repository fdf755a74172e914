/*
 * Builds the profile-editing page in code. While IsBusy is true the activity indicator runs and
 * the inverted converter hides the form. Salutation, title and birth date are disabled for
 * customers, and the name entries are always read-only. The address fields sit in a RadDataForm
 * whose custom editors bind to their editor's Value. The save button hands that form to
 * EditDataCommand.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Entry;
using Prinevik.Mobile.CustomControls.ListView.Views;
using Prinevik.Mobile.CustomControls.TitleView;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Features.Profile;

public partial class EditProfileView : ViewBase
{
    /// <summary>
    /// Kept as a field because the save button passes this form instance as its CommandParameter.
    /// </summary>
    private RadDataForm EditProfileDataForm;

    private void InitializeComponent()
    {
        var invertedBoolConverter = new InvertedBoolConverter();
        Resources = new ResourceDictionary
        {
            { "InvertedBoolConverter", invertedBoolConverter }
        };
        HideSoftInputOnTapped = true;

        var rootGrid = new Grid();

        var busyIndicator = new ActivityIndicator
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        busyIndicator.SetBinding(VisualElement.HeightRequestProperty, new Binding("IndicatorSize"));
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
        busyIndicator.SetBinding(VisualElement.WidthRequestProperty, new Binding("IndicatorSize"));
        rootGrid.Children.Add(busyIndicator);

        var contentGrid = new Grid
        {
            Padding = new Thickness(10),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star))
        };
        contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: invertedBoolConverter));

        var titleControl = new DynamicTitleControl();
        titleControl.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(0, 10, 0, 20));
        titleControl.SetValue(DynamicTitleControl.TitleTextProperty, "Profil bearbeiten");
        contentGrid.Children.Add(titleControl);

        var formLayout = new VerticalStackLayout
        {
            Margin = new Thickness(10)
        };
        Grid.SetRow(formLayout, 1);

        var headerLabel = new Label
        {
            Text = "Personendaten"
        };
        headerLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyLBoldLabelStyle");

        var headerBorder = new Border
        {
            Margin = new Thickness(0, 0, 0, 10),
            Padding = new Thickness(10),
            BackgroundColor = Color.FromArgb("#F0F0F0"),
            Content = headerLabel
        };
        formLayout.Children.Add(headerBorder);

        var salutationGrid = new Grid
        {
            Margin = new Thickness(4, 0, 0, 25),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star))
        };

        var salutationSelection = new DynamicSelectionControl();
        salutationSelection.SetValue(DynamicSelectionControl.DisplayMemberPathProperty, "Bezeichnung");
        salutationSelection.SetValue(DynamicSelectionControl.HeaderTextProperty, "Anrede");
        salutationSelection.SetBinding(DynamicSelectionControl.IsEnabledProperty, new Binding("IsCustomer", converter: invertedBoolConverter));
        salutationSelection.SetBinding(DynamicSelectionControl.ItemSourceProperty, new Binding("Salutation"));
        salutationSelection.SetBinding(DynamicSelectionControl.SelectedItemProperty, new Binding("SelectedSalutation", BindingMode.TwoWay));
        salutationGrid.Children.Add(salutationSelection);

        var salutationErrorLabel = new Label
        {
            FontSize = 12,
            Text = "Anrede ist erforderlich"
        };
        Grid.SetRow(salutationErrorLabel, 1);
        salutationErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSaluationErrorVisible"));
        salutationErrorLabel.SetDynamicResource(VisualElement.StyleProperty, "ErrorLabelStyle");
        salutationGrid.Children.Add(salutationErrorLabel);

        formLayout.Children.Add(salutationGrid);

        var titleSelection = new DynamicSelectionControl
        {
            Margin = new Thickness(4, 0, 0, 25)
        };
        titleSelection.SetValue(DynamicSelectionControl.DisplayMemberPathProperty, "Bezeichnung");
        titleSelection.SetValue(DynamicSelectionControl.HeaderTextProperty, "Titel");
        titleSelection.SetBinding(DynamicSelectionControl.IsEnabledProperty, new Binding("IsCustomer", converter: invertedBoolConverter));
        titleSelection.SetBinding(DynamicSelectionControl.ItemSourceProperty, new Binding("Titles"));
        titleSelection.SetBinding(DynamicSelectionControl.SelectedItemProperty, new Binding("SelectedTitle", BindingMode.TwoWay));
        formLayout.Children.Add(titleSelection);

        var firstNameEntry = new OutlinedEntryControl
        {
            Margin = new Thickness(4, 0, 0, 25)
        };
        firstNameEntry.SetValue(OutlinedEntryControl.IsEnabledProperty, false);
        firstNameEntry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, "Vorname");
        firstNameEntry.SetBinding(OutlinedEntryControl.SelectedValueProperty, new Binding("Vorname", BindingMode.TwoWay));
        formLayout.Children.Add(firstNameEntry);

        var lastNameEntry = new OutlinedEntryControl
        {
            Margin = new Thickness(4, 0, 0, 25)
        };
        lastNameEntry.SetValue(OutlinedEntryControl.IsEnabledProperty, false);
        lastNameEntry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, "Nachname");
        lastNameEntry.SetBinding(OutlinedEntryControl.SelectedValueProperty, new Binding("Nachname", BindingMode.TwoWay));
        formLayout.Children.Add(lastNameEntry);

        EditProfileDataForm = new RadDataForm
        {
            AutoGenerateItems = false,
            HeaderDisplayOptions = DataFormHeaderDisplayOptions.None,
            ValidationMode = DataFormValidationMode.Explicit
        };
        EditProfileDataForm.SetDynamicResource(RadDataForm.ErrorLabelStyleProperty, "ErrorLabelStyle");

        var birthDateEditor = new DataFormCustomEditor();
        birthDateEditor.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsCustomer", converter: invertedBoolConverter));
        birthDateEditor.PropertyName = "Geburtsdatum";
        birthDateEditor.EditorTemplate = new ControlTemplate(LoadBirthDateEditor);
        EditProfileDataForm.Items.Add(birthDateEditor);

        EditProfileDataForm.Items.Add(CreateCustomEditor("Countries", LoadCountryEditor));
        EditProfileDataForm.Items.Add(CreateCustomEditor("Stadt", LoadCityEditor));
        EditProfileDataForm.Items.Add(CreateCustomEditor("Postleitzahl", LoadPostalCodeEditor));
        EditProfileDataForm.Items.Add(CreateCustomEditor("Strasse", LoadStreetEditor));
        EditProfileDataForm.Items.Add(CreateCustomEditor("Hausnummer", LoadHouseNumberEditor));
        EditProfileDataForm.Items.Add(CreateCustomEditor("HausnummerZusatz", LoadHouseNumberSuffixEditor));

        formLayout.Children.Add(EditProfileDataForm);

        var saveButton = new Button
        {
            Margin = new Thickness(0, 20)
        };
        saveButton.SetBinding(Button.CommandProperty, new Binding("EditDataCommand"));
        saveButton.CommandParameter = EditProfileDataForm;
        saveButton.SetDynamicResource(VisualElement.StyleProperty, "BaseButtonStyle");
        saveButton.Text = "DATEN SPEICHERN";
        formLayout.Children.Add(saveButton);

        contentGrid.Children.Add(formLayout);
        rootGrid.Children.Add(contentGrid);

        Content = new ScrollView
        {
            Content = rootGrid
        };

        static DataFormCustomEditor CreateCustomEditor(string propertyName, System.Func<object> loadTemplate)
        {
            return new DataFormCustomEditor
            {
                PropertyName = propertyName,
                EditorTemplate = new ControlTemplate(loadTemplate)
            };
        }
    }

    private object LoadBirthDateEditor()
    {
        var datePicker = new DatePicker();
        // The TemplatedParent is the DataFormCustomEditor, so this two-way binding writes the
        // picked date back to the form's Geburtsdatum property.
        datePicker.SetBinding(DatePicker.DateProperty, new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));
        return datePicker;
    }

    /// <summary>
    /// The editor's Value is the country list; the chosen entry goes to SelectedCountry.
    /// </summary>
    private object LoadCountryEditor()
    {
        var countrySelection = new DynamicSelectionControl();
        countrySelection.SetValue(DynamicSelectionControl.DisplayMemberPathProperty, "Bezeichnung");
        countrySelection.SetValue(DynamicSelectionControl.HeaderTextProperty, "Land");
        countrySelection.SetBinding(DynamicSelectionControl.ItemSourceProperty, new Binding("Value", source: RelativeBindingSource.TemplatedParent));
        countrySelection.SetBinding(DynamicSelectionControl.SelectedItemProperty, new Binding("SelectedCountry", BindingMode.TwoWay));
        return countrySelection;
    }

    private object LoadCityEditor() => CreateEntryEditor("Stadt");

    private object LoadPostalCodeEditor() => CreateEntryEditor("Postleitzahl");

    private object LoadStreetEditor() => CreateEntryEditor("Straße");

    private object LoadHouseNumberEditor() => CreateEntryEditor("Hausnummer");

    private object LoadHouseNumberSuffixEditor() => CreateSupplementEntryTemplate().CreateContent();

    /// <summary>
    /// Serves city, postal code, street and house number. The placeholder is display text only, so
    /// "Straße" here does not need to match the bound property "Strasse".
    /// </summary>
    private static OutlinedEntryControl CreateEntryEditor(string placeholder)
    {
        var entry = new OutlinedEntryControl();
        entry.SetValue(OutlinedEntryControl.PlaceholderValueProperty, placeholder);
        entry.SetBinding(OutlinedEntryControl.SelectedValueProperty, new Binding("Value", BindingMode.TwoWay, source: RelativeBindingSource.TemplatedParent));
        return entry;
    }
}
