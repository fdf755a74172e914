/*
 * Builds a Telerik RadDataForm at runtime from attribute-tagged properties, bound either to a
 * source view model or to a view model generated from its form definition, and carries values
 * between that definition and the form. CreateControlsFromProperties must run first: it sets the
 * binding context, reflects the property lists the other methods share, and maps each DataType or
 * custom data type to an editor, with station and address selections expanding into several
 * editors each. Init then copies saved field values and hint texts from the definition into the
 * generated view model and initializes nested view models, while LoadOnAppearing repeats nested
 * loading. SetSelectedValuesInDataForm writes current values back into the definition fields, and
 * SetDefaultValues clears them for reuse.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Telerik.Maui.Controls;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Briraria.Diagnostics;
using Briraria.Collections;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Prinevik.Mobile.CustomControls.DynamicRadioButton;
using Prinevik.Mobile.CustomControls.PhotoControls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Core.DynamicDataform.Services;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Converter;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using Prinevik.Mobile.CustomControls.CustomCheckBox;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Color = Microsoft.Maui.Graphics.Color;
using Briraria;
using Prinevik.Helpers;
using Briraria.DynamicViewModel;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Converter;
using Telerik.Maui;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl.Domain;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

/// <summary>
/// A RadDataForm whose Items are filled by reflection rather than auto-generation; the private
/// fields below are set by CreateControlsFromProperties and read by every later public call.
/// </summary>
public class DynamicDataFormView : RadDataForm
{
    /// <summary>
    /// The model passed to CreateControlsFromProperties; whether its DynamicDataFormDefinition is
    /// null decides if editors bind to the model itself or to a generated view model, and whether
    /// Init, LoadOnAppearing and the write-back do anything.
    /// </summary>
    private DynamicDataFormPropertyViewModel? dynamicDataFormPropertyViewModel;
    /// <summary>
    /// All public properties of the type the editors bind to, reflected once; Init searches it for
    /// hint, station, address, list and photo properties.
    /// </summary>
    private PropertyInfo[]? propertyInfos;
    /// <summary>
    /// Subset of propertyInfos carrying DataTypeAttribute or CustomDataTypeAttribute, in the order
    /// GetProperties returned them; this is the order editors are added to Items and the set
    /// SetDefaultValues and the nested view model loops walk.
    /// </summary>
    private List<PropertyInfo>? dataTypProperties;
    private static readonly ILog Log = LogManager.GetLog(typeof(DynamicDataFormView));
    private bool isCreatingControls;
    /// <summary>
    /// Supplies item sources for list editors that have neither custom list items nor a database
    /// source binding; it is initialized with the model at the start of each
    /// CreateControlsFromProperties call.
    /// </summary>
    private readonly DynamicDataFormSourceService dynamicDataFormSourceService;

    public DynamicDataFormView()
    {
        dynamicDataFormSourceService = new DynamicDataFormSourceService();
    }

    /// <summary>
    /// Builds the editors for a model. A null model returns without any change. Any exception,
    /// including the one thrown when the generated view model is null, is logged and swallowed, so
    /// callers get no signal and Items may keep the editors added before the failure.
    /// </summary>
    public void CreateControlsFromProperties(DynamicDataFormPropertyViewModel dynamicDataFormPropertyViewModel)
    {
        try
        {
            if (dynamicDataFormPropertyViewModel == null)
            {
                return;
            }

            this.dynamicDataFormPropertyViewModel = dynamicDataFormPropertyViewModel;
            // Initialized before any editor is created, because the list editors ask this service
            // for their item sources during AddControlsFromPropertyInfos.
            dynamicDataFormSourceService.Init(this.dynamicDataFormPropertyViewModel);
            Type type = null;
            // Without a definition the model's own type is reflected and BindingContext is left as
            // it is; with one, a view model type is generated from the definition and that
            // instance becomes the form's BindingContext.
            if (dynamicDataFormPropertyViewModel.DynamicDataFormDefinition == null)
            {
                type = dynamicDataFormPropertyViewModel.GetType();
            }
            else
            {
                var dynamicViewModel = DynamicViewModelCreator.CreateViewModel(dynamicDataFormPropertyViewModel.DynamicDataFormDefinition);
                if (dynamicViewModel == null)
                {
                    throw new NullReferenceException("DynmicViewModel is NULL");
                }
                type = dynamicViewModel.GetType();
                // Must be set before AddControlsFromPropertyInfos: station, address, button and
                // multi-column editors read their property values from BindingContext while being
                // created, and several editors copy it as their own binding context.
                BindingContext = dynamicViewModel;
            }

            propertyInfos = type.GetProperties();
            // Only properties tagged with one of the two data type attributes get an editor; every
            // other property is ignored by the form.
            dataTypProperties = propertyInfos
                .Where(p => p.GetCustomAttribute<DataTypeAttribute>() != null || p.GetCustomAttribute<CustomDataTypeAttribute>() != null)
                .ToList();


            // Validation runs when an editor loses focus; Validate forces it for all editors at
            // once.
            ValidationMode = DataFormValidationMode.LostFocus;
            // Auto-generation is off so RadDataForm does not add its own editors for every
            // property next to the ones created here.
            AutoGenerateItems = false;
            AddControlsFromPropertyInfos(dataTypProperties, null);
            ErrorLabelStyle = ResourceHelper.TryGetResourceStyle("ErrorLabelStyle");
            HeaderLabelStyle = ResourceHelper.TryGetResourceStyle("RadDataFormHeaderLabel");
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Erstellen der Controls aus den Properties", e);
        }
        finally
        {
            isCreatingControls = false;
        }

    }

    /// <summary>
    /// Forces validation of all pending changes and returns true when at least one visible editor
    /// reports validation errors, so true means the form has errors; hidden editors with errors are
    /// ignored. An exception is logged and reported as false.
    /// </summary>
    public bool Validate()
    {
        try
        {
            ValidateChanges();
            return Items.OfType<DataFormEditor>().Any(c => c.HasValidationErrors && c.IsVisible);
        }
        catch (Exception e)
        {
            Log.Error("Fehler beim Validieren der Daten", e);
            return false;
        }
    }

    /// <summary>
    /// Focuses the first visible editor with errors in Items order, which is the order the editors
    /// were added; does nothing when no editor has errors.
    /// </summary>
    public void SetFocusToFirstValidationErrorItem()
    {
        var control = Items.OfType<DataFormEditor>().FirstOrDefault(c => c.HasValidationErrors && c.IsVisible);
        control?.Focus();
    }

    /// <summary>
    /// Copies saved values from the definition into the generated view model. Requires a prior
    /// CreateControlsFromProperties call with a definition-based model, because propertyInfos,
    /// dataTypProperties and BindingContext come from there; for models without a definition it
    /// does nothing.
    /// </summary>
    public async Task Init()
    {
        if (this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition != null)
        {
            // Each property whose type derives from ValidatorViewModelBase holds a nested view
            // model, such as a station or address selection; each non-null one is initialized in
            // turn, awaited one after another.
            foreach (var dataTypProperty in dataTypProperties)
            {
                if (typeof(ValidatorViewModelBase).IsAssignableFrom(dataTypProperty.PropertyType))
                {
                    var viewModel = (ValidatorViewModelBase)dataTypProperty.GetValue(BindingContext);
                    if (viewModel != null)
                    {
                        await viewModel.Init();
                    }
                }
            }

            // Hint texts come from the matching field's DisplayName, not from its SelectedValue; a
            // null or empty name leaves the property unchanged.
            var hinweisePropertys = propertyInfos
                        .Where(p => p.GetCustomAttribute<CustomDataTypeAttribute>()?.CustomDataType == CustomDataTyp.HinweisText)
                        .ToList();

            foreach (var hinweis in hinweisePropertys)
            {
                // Fields are matched to properties by exact name, and the first matching field
                // wins.
                var value =
                    this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == hinweis.Name)?.FirstOrDefault()?.DisplayName;
                if (hinweis != null && !value.IsNullOrEmpty())
                {
                    // The change notification is raised by hand after the reflection write so the
                    // bound hint label picks up the new text.
                    hinweis.SetValue(BindingContext, value);

                    ((ValidatorViewModelBase)BindingContext).PropertyChanged(hinweis.Name);
                }
            }

            // Only the first station selection property is restored. The field's stored
            // PositionsauswahlViewModel supplies the default, which is applied only when line,
            // direction and stop are all set, so a partly saved selection leaves the live one
            // untouched.
            var stationSelectionProperty = propertyInfos
                .Where(p => p.GetCustomAttribute<CustomDataTypeAttribute>()?.CustomDataType == CustomDataTyp.StationSelection)
                .FirstOrDefault();

            if (stationSelectionProperty != null)
            {
                var fieldDefinition = this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == stationSelectionProperty.Name).FirstOrDefault()?.SelectedValue
                    as PositionsauswahlViewModel;

                var stationSelection = (PositionsauswahlViewModel)stationSelectionProperty.GetValue(BindingContext);

                if (stationSelection != null && fieldDefinition != null)
                {
                    if (fieldDefinition.SelectedLinie != null && fieldDefinition.SelectedRichtung != null &&
                        fieldDefinition.SelectedHaltestelle != null)
                    {
                        stationSelection.SetDefaultPosition(fieldDefinition.SelectedLinie, fieldDefinition.SelectedRichtung,
                            fieldDefinition.SelectedHaltestelle);
                    }
                }
            }

            // Only the first address property is handled. The stored values are copied one by one
            // onto the existing AdressenauswahlViewModel rather than replacing it, because the
            // address editors took that instance as their binding context when they were created.
            var adressSelectionProperty = propertyInfos.Where(p => p.GetCustomAttribute<CustomDataTypeAttribute>()?.CustomDataType == CustomDataTyp.AddressSelection).FirstOrDefault();
            if (adressSelectionProperty != null)
            {
                var fieldDefinitionAddressSelection = this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == adressSelectionProperty.Name).FirstOrDefault()?.SelectedValue
                   as AdressenauswahlViewModel;

                var adressSelection = (AdressenauswahlViewModel)adressSelectionProperty.GetValue(BindingContext);

                if (adressSelection != null && fieldDefinitionAddressSelection != null)
                {
                    adressSelection.SelectedLand = fieldDefinitionAddressSelection.SelectedLand;
                    adressSelection.SelectedOrt = fieldDefinitionAddressSelection.SelectedOrt;
                    adressSelection.SelectedPostleitzahl = fieldDefinitionAddressSelection.SelectedPostleitzahl;
                    adressSelection.SelectedStrasse = fieldDefinitionAddressSelection.SelectedStrasse;
                    adressSelection.SelectedHausnummer = fieldDefinitionAddressSelection.SelectedHausnummer;
                    adressSelection.SelectedHausnummerZusatz = fieldDefinitionAddressSelection.SelectedHausnummerZusatz;
                }
            }

            // Every list property whose field has a non-null SelectedValue gets that value
            // assigned as it is, then a change notification so the bound editor shows it; the
            // stored value must match the property type or SetValue throws.
            var listProperties = propertyInfos
                .Where(p => p.GetCustomAttribute<CustomDataTypeAttribute>()?.CustomDataType == CustomDataTyp.List).ToList();
            if (!listProperties.IsNullOrEmpty())
            {
                foreach (var listProperty in listProperties)
                {
                    var fieldDefinitionList = this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == listProperty?.Name).FirstOrDefault()?.SelectedValue;
                    if (fieldDefinitionList != null)
                    {
                        listProperty.SetValue(BindingContext, fieldDefinitionList);
                        ((ValidatorViewModelBase)BindingContext).PropertyChanged(listProperty.Name);
                    }

                }
            }

            // Only the first photo property is restored; its SelectedValue is assigned directly
            // and must be of the property's type for SetValue to accept it.
            var photoProperty = propertyInfos.FirstOrDefault(p => p.GetCustomAttribute<CustomDataTypeAttribute>()?.CustomDataType == CustomDataTyp.Photo);
            if (photoProperty != null)
            {
                var fieldDefinition = this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == photoProperty.Name).FirstOrDefault()?.SelectedValue;
                if (fieldDefinition != null)
                {
                    photoProperty.SetValue(BindingContext, fieldDefinition);
                    ((ValidatorViewModelBase)BindingContext).PropertyChanged(photoProperty.Name);
                }
            }
        }
    }

    /// <summary>
    /// Awaits LoadOnAppearing on each non-null nested ValidatorViewModelBase property, one after
    /// another, and only for definition-based forms; unlike Init it copies no field values.
    /// </summary>
    public async Task LoadOnAppearing()
    {
        if (dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition != null)
        {
            foreach (var dataTypProperty in dataTypProperties)
            {
                if (typeof(ValidatorViewModelBase).IsAssignableFrom(dataTypProperty.PropertyType))
                {
                    var viewModel = (ValidatorViewModelBase)dataTypProperty.GetValue(BindingContext);
                    if (viewModel != null)
                    {
                        await viewModel.LoadOnAppearing();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Focuses the first visible editor in Items order, whatever its validation state.
    /// </summary>
    public void SetFocusToFirstItem()
    {
        var control = Items.OfType<DataFormEditor>().FirstOrDefault(c => c.IsVisible);
        control?.Focus();
    }

    /// <summary>
    /// Returns "Weiter" only when no custom text is set and the confirm type is Next; every other
    /// case, including a null model, yields "Speichern".
    /// </summary>
    private string GetConfirmButtonText()
    {
        if (dynamicDataFormPropertyViewModel != null)
        {
            if (dynamicDataFormPropertyViewModel.CustomConfirmButtonText == null)
            {
                switch (dynamicDataFormPropertyViewModel.ConfirmButtonType)
                {
                    case ConfirmButtonType.Next:
                        return "Weiter";
                }
            }
        }

        return "Speichern";
    }

    /// <summary>
    /// Clears every editor property for reuse of the form. Values are written to the source view
    /// model, or for definition-based forms to the generated BindingContext whose type
    /// dataTypProperties was reflected from. The station and address selections are read from
    /// BindingContext.
    /// </summary>
    public void SetDefaultValues()
    {
        // With a definition, dataTypProperties was reflected from the generated type, so the
        // generated instance is the only target whose type matches those PropertyInfo objects for
        // SetValue.
        object? target = dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition == null ? dynamicDataFormPropertyViewModel : BindingContext;
        foreach (var dataTypProperty in dataTypProperties)
        {
            // Überspringe Properties vom Typ ICommand
            if (dataTypProperty.PropertyType == typeof(ICommand))
            {
                continue;
            }

            // The multi-column grid was built from this collection's items when the editor was
            // created, so the collection is kept rather than cleared.
            if (dataTypProperty.PropertyType == typeof(ObservableCollection<MultiColumnTextItem>))
            {
                continue;
            }

            // Strings become empty rather than null.
            if (dataTypProperty.PropertyType == typeof(string))
            {
                dataTypProperty.SetValue(target, string.Empty);
            }
            else if (dataTypProperty.PropertyType.IsValueType)
            {
                // Value types get their default instance, e.g. int becomes 0, bool false and
                // DateTime DateTime.MinValue, while a Nullable<T> yields null.
                var defaultValue = Activator.CreateInstance(dataTypProperty.PropertyType);
                dataTypProperty.SetValue(target, defaultValue);
            }
            else if (Nullable.GetUnderlyingType(dataTypProperty.PropertyType) != null)
            {
                dataTypProperty.SetValue(target, null);
            }
            else if (typeof(PositionsauswahlViewModel).IsAssignableFrom(dataTypProperty.PropertyType))
            {
                // Station and address selections are reset in place through their own methods;
                // their picker editors hold these instances as binding contexts, so assigning new
                // ones would leave the editors on the old instances.
                var stationSelection = (PositionsauswahlViewModel)dataTypProperty.GetValue(BindingContext);
                stationSelection?.ResetValues();
            }
            else if (typeof(AdressenauswahlViewModel).IsAssignableFrom(dataTypProperty.PropertyType))
            {
                var addressSelection = (AdressenauswahlViewModel)dataTypProperty.GetValue(BindingContext);
                addressSelection?.ResetAddressDetails();
            }
            else if (dataTypProperty.PropertyType.IsClass)
            {
                // Any other reference type, such as a selected list item, becomes null.
                dataTypProperty.SetValue(target, null);
            }
        }
    }

    /// <summary>
    /// Creates one editor per property and appends it to Items in list order. DataTypeAttribute
    /// wins when a property carries both attributes. Station and address selections return no
    /// editor because they add their own group of editors to Items during the call, at that point
    /// in the sequence. Properties whose type maps to nothing are skipped.
    /// </summary>
    private void AddControlsFromPropertyInfos(List<PropertyInfo> propertyInfos, RadDataForm dataForm)
    {
        foreach (var propertyInfo in propertyInfos)
        {
            DataFormEditor? control = null;

            var dataTypeAttribute = propertyInfo.GetCustomAttribute<DataTypeAttribute>();
            var customDataTypeAttribute = propertyInfo.GetCustomAttribute<CustomDataTypeAttribute>();
            var controlTemplateAttribute = propertyInfo.GetCustomAttribute<ControlTemplateAttribute>();
            var displayNameAttribute = propertyInfo.GetCustomAttribute<DisplayAttribute>();
            // Asterisks are removed before the name is used in placeholders, e.g. "Name*" yields
            // the placeholder "Name eingeben".
            var displayName = displayNameAttribute?.Name.Replace("*", "") ?? string.Empty;

            if (dataTypeAttribute != null)
            {
                control = GetControlFromDataTypeAttribute(dataTypeAttribute.DataType, propertyInfo.Name, dataForm, propertyInfo, displayName);
            }
            else if (customDataTypeAttribute != null)
            {
                control = GetControlFromCustomDataTypeAttribute(customDataTypeAttribute.CustomDataType, controlTemplateAttribute?.ControlTemplate, dataForm, propertyInfo, displayName);
            }

            if (control != null)
            {
                // The visibility binding is applied only to the single editor returned here, so
                // the grouped station and address editors never receive it.
                SetControlVisibility(propertyInfo, control);
                Items.Add(control);
            }
        }
    }

    /// <summary>
    /// Binds the editor's visibility to a model property named by IsVisibleAttribute. The name is
    /// matched case-insensitively against the source model's type, e.g. "showdetails" finds
    /// ShowDetails, and the binding then uses the exact property name. Without the attribute, a
    /// model or a match, the editor keeps its default visibility.
    /// </summary>
    private void SetControlVisibility(PropertyInfo propertyInfo, DataFormEditor control)
    {
        var isVisibleAttribute = propertyInfo.GetCustomAttribute<IsVisibleAttribute>();
        if (isVisibleAttribute != null)
        {
            if (dynamicDataFormPropertyViewModel != null)
            {
                var viewModelType = dynamicDataFormPropertyViewModel.GetType();
                var viewModelProperties = viewModelType.GetProperties();

                var isVisiblePropertyName = viewModelProperties
                    .FirstOrDefault(p => string.Equals(p.Name, isVisibleAttribute.IsVisiblePropertyName, StringComparison.OrdinalIgnoreCase));

                if(isVisiblePropertyName != null)
                {
                    control.SetBinding(VisualElement.IsVisibleProperty, new Binding(isVisiblePropertyName.Name));
                }
            }
        }
    }

    /// <summary>
    /// Maps standard DataType values to Telerik editors, with placeholders built from the display
    /// name plus a German verb. Any other DataType returns null, so that property gets no editor.
    /// </summary>
    private DataFormEditor GetControlFromDataTypeAttribute(DataType dataType, string propertyName, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        switch (dataType)
        {
            case DataType.Text:
                // Text entries use the entry style with a length limit when
                // IntegerStringLengthAttribute is present on the property.
                var textEntryStyle = GetRadEntryStyle(propertyInfo);
                return new DataFormRadEntryEditor
                {
                    PropertyName = propertyName,
                    Placeholder = displayName + " eingeben",
                    EditorStyle = textEntryStyle
                };
            case DataType.Date:
                var radDatePickerStyle = ResourceHelper.TryGetResourceStyle("RadDatePickerStyle");
                return new DataFormRadDatePickerEditor
                {
                    PropertyName = propertyName,
                    Placeholder = displayName + " auswählen",
                    EditorStyle = radDatePickerStyle
                };
            case DataType.DateTime:
                return new DataFormRadDateTimePickerEditor
                {
                    PropertyName = propertyName,
                    Placeholder = displayName + " auswählen"
                };
            case DataType.Time:
                return new DataFormRadTimePickerEditor
                {
                    PropertyName = propertyName,
                    Placeholder = displayName + " auswählen"
                };
            case DataType.Password:
                return new DataFormRadEntryPasswordEditor
                {
                    PropertyName = propertyName,
                    Placeholder = "Passwort eingeben"
                };
            case DataType.EmailAddress:
                return new DataFormRadEmailMaskedEditor
                {
                    PropertyName = propertyName,
                    Placeholder = "Email eingeben"
                };
            case DataType.Currency:
                var numericMaskedStyle = ResourceHelper.TryGetResourceStyle("RadNumericMaskedStyle");
                return new DataFormRadNumericMaskedEditor
                {
                    PropertyName = propertyName,
                    Placeholder = "Betrag eingeben",
                    EditorStyle = numericMaskedStyle
                };
            case DataType.MultilineText:
                var editorStyle = ResourceHelper.TryGetResourceStyle("EditorStyle");
                return new DataFormMultiLineEditor
                {
                    PropertyName = propertyName,
                    Placeholder = displayName + " eingeben",
                    EditorStyle = editorStyle
                };
            default:
                return null;
        }
    }

    /// <summary>
    /// Builds editors for custom data types. Several return a DataFormCustomEditor whose inner
    /// control binds to the editor's Value through a TemplatedParent source, which ties that
    /// control to the property named by PropertyName.
    /// </summary>
    private DataFormEditor GetControlFromCustomDataTypeAttribute(CustomDataTyp customDataTyp, DataFormControlTemplate? controlTemplate, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        switch (customDataTyp)
        {
            // The control template attribute chooses the list control; a missing or unmatched
            // template falls back to a combo box.
            case CustomDataTyp.List:
                if (controlTemplate == DataFormControlTemplate.Listpicker)
                {
                    return GetListPicker(propertyInfo.Name, dataForm, propertyInfo, displayName);
                }

                if (controlTemplate == DataFormControlTemplate.RadioButtonGroup)
                {
                    return GetRadioButtonGroup(propertyInfo.Name, dataForm, propertyInfo, displayName);
                }

                if (controlTemplate == DataFormControlTemplate.CheckBoxGroup)
                {
                    return GetCheckBoxGroup(propertyInfo.Name, dataForm, propertyInfo, displayName);
                }

                return GetComboBox(propertyInfo.Name, dataForm, propertyInfo, displayName);

            // Station and address selections add several editors to Items themselves and return
            // null, so the caller adds nothing more.
            case CustomDataTyp.StationSelection:
                AddStationPicker(propertyInfo.Name, dataForm, propertyInfo, customDataTyp);
                return null;

            case CustomDataTyp.AddressSelection:
                AddAddressPicker(propertyInfo.Name, dataForm, propertyInfo, customDataTyp);
                return null;

            case CustomDataTyp.Boolean:
                var checkBoxStyle = ResourceHelper.TryGetResourceStyle("RadCheckBoxStyle");
                // Column 0 sizes to the checkbox and column 1 takes the rest for the label; the
                // label shows the display name unstripped, asterisk included, and the editor
                // header is hidden so the name is not shown twice.
                var checkBoxGrid = new Grid
                {
                    ColumnDefinitions =
                        new ColumnDefinitionCollection
                        {
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                        },
                    ColumnSpacing = 20
                };
                var checkBox = new RadCheckBox
                {
                    Style = checkBoxStyle
                };
                // The checkbox is bound two-way to the editor's Value, so checking it writes the
                // bool property.
                checkBox.SetBinding(RadCheckBox.IsCheckedProperty,
                    new Binding("Value", BindingMode.TwoWay,
                        source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));

                var label = new Label
                {
                    Text = propertyInfo.GetCustomAttribute<DisplayAttribute>()?.Name,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle")
                };

                checkBoxGrid.Children.Add(label);
                checkBoxGrid.Children.Add(checkBox);
                Grid.SetColumn(checkBox, 0);
                Grid.SetColumn(label, 1);

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => checkBoxGrid),
                    PropertyName = propertyInfo.Name,
                    HeaderDisplayOptions = DataFormHeaderDisplayOptions.None
                };

            case CustomDataTyp.Enum:
                return new DataFormRadSegmentedEditor
                {
                    PropertyName = propertyInfo.Name
                };

            case CustomDataTyp.Integer:
                var numericEntryStyle = GetRadEntryStyle(propertyInfo);

                // A numeric-keyboard entry whose text is converted to and from the int property by
                // StringToIntValueConverter; its style may carry a MaxLength taken from
                // IntegerStringLengthAttribute.
                var radEntry = new RadEntry
                {
                    Keyboard = Keyboard.Numeric,
                    Placeholder = displayName + " eingeben",
                    ClearButtonVisibility = ClearButtonVisibility.Never,
                    Style = numericEntryStyle,
                };

                radEntry.SetBinding(RadEntry.TextProperty, new Binding("Value", BindingMode.TwoWay, new StringToIntValueConverter(), source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => radEntry),
                    PropertyName = propertyInfo.Name
                };

            case CustomDataTyp.Button:
                // Without a definition the command is read from the model property, falling back
                // to a command that does nothing when the value is not an ICommand. With a
                // definition, the field's Command is wrapped in a RelayCommand, and a field
                // without one leaves the button with a null command.
                ICommand? command = null;

                if (dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition == null)
                {
                    command = (propertyInfo.GetValue(BindingContext) as ICommand) ?? new Command(() => { });
                }
                else
                {
                    var fieldDefinition = dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name == propertyInfo.Name).FirstOrDefault()?.Command;

                    if(fieldDefinition != null)
                    {
                        command = new RelayCommand(dynamicDataFormPropertyViewModel.DynamicDataFormDefinition.Fields.Where(f => f.Name == propertyInfo.Name).First().Command);
                    }
                }

                var button = new RadButton
                {
                    Text = displayName,
                    Command = command,
                    Style = ResourceHelper.TryGetResourceStyle("BaseButtonStyle"),
                };

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => button),
                    PropertyName = propertyInfo.Name,
                    HeaderDisplayOptions = DataFormHeaderDisplayOptions.None
                };
            // The label text is bound by property name against the form's BindingContext, copied
            // onto the editor; Init later fills that property from the field's DisplayName.
            case CustomDataTyp.HinweisText:
                var hinweisLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    FontAttributes = FontAttributes.Bold
                };
                hinweisLabel.SetBinding(Label.TextProperty, new Binding(propertyInfo.Name));
                hinweisLabel.Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle");
                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => hinweisLabel),
                    BindingContext = BindingContext,
                    PropertyName = propertyInfo.Name,
                    HeaderDisplayOptions = DataFormHeaderDisplayOptions.None
                };
            // Builds a static two-column table from the collection present at creation: one
            // auto-height row per item, Column1 as fixed bold text and Column2 bound to the item
            // so its changes show. E.g. three items give rows 0 to 2 with labels at (i,0) and
            // (i,1). A value of any other type yields an empty grid, and items added later add no
            // rows.
            case CustomDataTyp.MultiLineAndMultiColumnText:
                var dynamicMultilineTextGrid = new Grid();

                dynamicMultilineTextGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                dynamicMultilineTextGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var observableValue = propertyInfo.GetValue(BindingContext);

                if (observableValue is ObservableCollection<MultiColumnTextItem> items)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        var labelCol1 = new Label
                        {
                            Text = item.Column1,
                            Margin = new Thickness(0, 5, 0, 5),
                            Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle"),
                            FontAttributes = FontAttributes.Bold
                        };

                        var labelCol2 = new Label
                        {
                            Margin = new Thickness(0, 5, 0, 5),
                            Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle"),
                            BindingContext = item
                        };

                        labelCol2.SetBinding(Label.TextProperty, new Binding(nameof(MultiColumnTextItem.Column2)));

                        dynamicMultilineTextGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                        dynamicMultilineTextGrid.Children.Add(labelCol1);
                        dynamicMultilineTextGrid.Children.Add(labelCol2);

                        Grid.SetRow(labelCol1, i);
                        Grid.SetColumn(labelCol1, 0);

                        Grid.SetRow(labelCol2, i);
                        Grid.SetColumn(labelCol2, 1);
                    }
                }

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => dynamicMultilineTextGrid),
                    BindingContext = observableValue,
                    PropertyName = propertyInfo.Name,
                    HeaderDisplayOptions = DataFormHeaderDisplayOptions.None
                };
            // The separator shows no value; its header is hidden so only the 2-unit gray line
            // across the full width appears.
            case CustomDataTyp.Seperator:
                var seperatorGrid = new Grid();
                seperatorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                seperatorGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var boxView = new BoxView
                {
                    HeightRequest = 2,
                    BackgroundColor = Colors.Gray
                };
                seperatorGrid.Children.Add(boxView);

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => seperatorGrid),
                    PropertyName = propertyInfo.Name,
                    HeaderDisplayOptions = DataFormHeaderDisplayOptions.None
                };

            case CustomDataTyp.Photo:

                // The photo view's Images are bound two-way to the editor's Value, so changes to
                // its images write back to the property.
                var photoView = new CustomPhotoView
                {
                    BindingContext = BindingContext
                };
                photoView.SetBinding(CustomPhotoView.ImagesProperty, new Binding("Value", BindingMode.TwoWay, source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));

                return new DataFormCustomEditor
                {
                    EditorTemplate = new ControlTemplate(() => photoView),
                    PropertyName = propertyInfo.Name,
                };
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the shared RadEntryStyle, or null if that resource is missing. With
    /// IntegerStringLengthAttribute it returns a copy with an added MaxLength setter, e.g. a
    /// maximum length of 5 limits the entry to 5 characters; copying keeps that limit out of the
    /// shared style used by every other entry.
    /// </summary>
    private static Style GetRadEntryStyle(PropertyInfo propertyInfo)
    {
        Style selectedStyle = null;
        var entryStyle = ResourceHelper.TryGetResourceStyle("RadEntryStyle");
        if (entryStyle != null)
        {
            var integerStringLengthAttribute = propertyInfo.GetCustomAttribute<IntegerStringLengthAttribute>();
            if (integerStringLengthAttribute != null)
            {
                var numericEntryStyle = new Style(entryStyle.TargetType);

                foreach (var setter in entryStyle.Setters)
                {
                    numericEntryStyle.Setters.Add(new Setter
                    {
                        Property = setter.Property,
                        Value = setter.Value
                    });
                }

                numericEntryStyle.Setters.Add(new Setter
                {
                    Property = RadEntry.MaxLengthProperty,
                    Value = integerStringLengthAttribute.MaximumLength
                });



                selectedStyle = numericEntryStyle;
            }
            else
            {
                selectedStyle = entryStyle;
            }
        }

        return selectedStyle;
    }

    /// <summary>
    /// Builds a fresh copy of RadDataFormComboBoxStyle on each call, adding the display member path
    /// plus item and selected-item templates whose labels bind to that path. A copy is needed
    /// because each combo box may use its own path; null is returned when the resource is missing.
    /// </summary>
    private static Style GetComboBoxStyle(PropertyInfo propertyInfo, string displayMemberPath)
    {
        Style selectedStyle = null;
        var comboBoxStyle = ResourceHelper.TryGetResourceStyle("RadDataFormComboBoxStyle");
        if (comboBoxStyle != null)
        {
            selectedStyle = new Style(comboBoxStyle.TargetType);

            foreach (var setter in comboBoxStyle.Setters)
            {
                selectedStyle.Setters.Add(new Setter
                {
                    Property = setter.Property,
                    Value = setter.Value
                });
            }

            selectedStyle.Setters.Add(new Setter
            {
                Property = RadComboBox.DisplayMemberPathProperty,
                Value = displayMemberPath
            });

            // The templates are factories, so each list item gets its own label bound to
            // displayMemberPath on that item.
            var itemTemplatePath = new DataTemplate(() =>
             {
                 var labelItemTemplatePath = new Label
                 {
                     Style = ResourceHelper.TryGetResourceStyle("LabelComboBoxItemTemplateStyle")
                 };
                 labelItemTemplatePath.SetBinding(Label.TextProperty, new Binding(displayMemberPath));
                 return labelItemTemplatePath;

             });
            var itemSelectedTemplatePath = new DataTemplate(() =>
            {
                var labelItemSelectedTemplatePath = new Label
                {
                    Style = ResourceHelper.TryGetResourceStyle("LabelComboBoxItemSelectedItemTemplateStyle")
                };
                labelItemSelectedTemplatePath.SetBinding(Label.TextProperty, new Binding(displayMemberPath));
                return labelItemSelectedTemplatePath;

            });

            selectedStyle.Setters.Add(new Setter { Property = RadComboBox.ItemTemplateProperty, Value = itemTemplatePath });
            selectedStyle.Setters.Add(new Setter { Property = RadComboBox.SelectedItemTemplateProperty, Value = itemSelectedTemplatePath });
        }

        return selectedStyle;
    }

    /// <summary>
    /// Builds a list picker showing the member named by DisplayMemberPathAttribute, or "Value" by
    /// default. Items come from a binding to the database source path when one is given, otherwise
    /// from the source service; unlike the combo box, the definition's custom list items are not
    /// consulted.
    /// </summary>
    private DataFormEditor GetListPicker(string name, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        var displayMemberPath = propertyInfo.GetCustomAttribute<DisplayMemberPathAttribute>()?.Path ?? "Value";

        var style = new Style(typeof(RadListPicker));

        style.Setters.Add(new Setter
        {
            Property = RadListPicker.DisplayMemberPathProperty,
            Value = displayMemberPath
        });

        var listPicker = new DataFormRadListPickerEditor
        {
            PropertyName = name,
            Placeholder = displayName + " auswählen",
            EditorStyle = style,
        };
        var databaseSourceAttribute = propertyInfo.GetCustomAttribute<DatabaseSourceAttribute>();

        if (databaseSourceAttribute?.CustomDatabaseSource != null)
        {
            listPicker.SetBinding(DataFormRadListPickerEditor.ItemsSourceProperty,
                new Binding(databaseSourceAttribute?.CustomDatabaseSource));
        }
        else
        {
            listPicker.ItemsSource = dynamicDataFormSourceService.GetItemSource(propertyInfo);
        }

        return listPicker;
    }

    /// <summary>
    /// Item source priority: the definition field's CustomListItems, then a binding to the database
    /// source path, then the source service. E.g. a field with custom items ignores a
    /// DatabaseSourceAttribute on the same property.
    /// </summary>
    private DataFormEditor GetComboBox(string name, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        var displayMemberPath = propertyInfo.GetCustomAttribute<DisplayMemberPathAttribute>()?.Path ?? "Value";

        var comboBoxStyle = GetComboBoxStyle(propertyInfo, displayMemberPath);

        var editor = new DataFormRadComboBoxEditor
        {
            PropertyName = name,
            EditorStyle = comboBoxStyle,
            Placeholder = displayName + " auswählen"
        };

        var databaseSourceAttribute = propertyInfo.GetCustomAttribute<DatabaseSourceAttribute>();

        if (dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name ==
                                                                                                       propertyInfo.Name)?.FirstOrDefault()?.CustomListItems != null)
        {
            editor.ItemsSource = dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields.Where(f => f.Name ==

                                                                                                                                                                                      propertyInfo.Name)?.FirstOrDefault()?.CustomListItems;
        }
        else if (databaseSourceAttribute?.CustomDatabaseSource != null)
        {
            editor.SetBinding(DataFormRadComboBoxEditor.ItemsSourceProperty,
                new Binding(databaseSourceAttribute?.CustomDatabaseSource));
        }
        else
        {
            editor.ItemsSource = dynamicDataFormSourceService.GetItemSource(propertyInfo);
        }

        return editor;
    }

    /// <summary>
    /// Uses the same item source priority as the combo box. The group's selected item is bound
    /// two-way to the editor's Value, and the group carries the form's BindingContext so a database
    /// source binding resolves against the bound view model.
    /// </summary>
    private DataFormEditor GetRadioButtonGroup(string name, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        var displayMemberPath = propertyInfo.GetCustomAttribute<DisplayMemberPathAttribute>()?.Path ?? "Value";

        var radioButtonGroup = new DynamicRadioButtonGroup
        {
            DisplayMemberPath = displayMemberPath,
            BindingContext = BindingContext
        };

        radioButtonGroup.SetBinding(DynamicRadioButtonGroup.SelectedItemProperty,
            new Binding("Value", mode: BindingMode.TwoWay, source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));

        var databaseSourceAttribute = propertyInfo.GetCustomAttribute<DatabaseSourceAttribute>();

        if (dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields
            .Where(f => f.Name == propertyInfo.Name)?.FirstOrDefault()?.CustomListItems != null)
        {
            radioButtonGroup.ItemsSource = dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields?.Where(f => f.Name == propertyInfo.Name)?.FirstOrDefault()?.CustomListItems ?? [];
        }
        else if (databaseSourceAttribute?.CustomDatabaseSource != null)
        {
            radioButtonGroup.SetBinding(DynamicRadioButtonGroup.ItemsSourceProperty,
                new Binding(databaseSourceAttribute?.CustomDatabaseSource));
        }
        else
        {
            radioButtonGroup.ItemsSource = dynamicDataFormSourceService.GetItemSource(propertyInfo);
        }

        return new DataFormCustomEditor
        {
            EditorTemplate = new ControlTemplate(() => radioButtonGroup),
            PropertyName = propertyInfo.Name
        };
    }

    /// <summary>
    /// Unlike the radio group, the selected items bind straight to the view model property by its
    /// name on the copied BindingContext, not to the editor's Value. Item sources follow the same
    /// priority as the combo box.
    /// </summary>
    private DataFormEditor GetCheckBoxGroup(string name, RadDataForm dataForm, PropertyInfo propertyInfo, string displayName)
    {
        var displayMemberPath = propertyInfo.GetCustomAttribute<DisplayMemberPathAttribute>()?.Path ?? "Value";

        var checkboxGroup = new DynamicCheckboxGroup
        {
            DisplayMemberPath = displayMemberPath,
            BindingContext = BindingContext
        };

        checkboxGroup.SetBinding(DynamicCheckboxGroup.SelectedItemsProperty, propertyInfo.Name);
        var databaseSourceAttribute = propertyInfo.GetCustomAttribute<DatabaseSourceAttribute>();

        if (dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields
            .Where(f => f.Name == propertyInfo.Name)?.FirstOrDefault()?.CustomListItems != null)
        {
            checkboxGroup.ItemsSource = dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition?.Fields?.Where(f => f.Name == propertyInfo.Name)?.FirstOrDefault()?.CustomListItems ?? [];
        }
        else if (databaseSourceAttribute?.CustomDatabaseSource != null)
        {
            checkboxGroup.SetBinding(DynamicCheckboxGroup.ItemsSourceProperty,
                new Binding(databaseSourceAttribute?.CustomDatabaseSource));
        }
        else
        {
            checkboxGroup.ItemsSource = dynamicDataFormSourceService.GetItemSource(propertyInfo);
        }

        return new DataFormCustomEditor
        {
            EditorTemplate = new ControlTemplate(() => checkboxGroup),
            PropertyName = propertyInfo.Name
        };
    }

    /// <summary>
    /// Adds six autocomplete editors for country, city, postcode, street, house number and suffix,
    /// then three plain entries, all bound to the property's AdressenauswahlViewModel. Nothing is
    /// added when the property value is not such a view model, e.g. null at creation time. Each
    /// call passes the list of available items, the display text and a clear action used when its
    /// text is emptied.
    /// </summary>
    private void AddAddressPicker(string name, RadDataForm dataForm, PropertyInfo propertyInfo, CustomDataTyp customDataTyp)
    {
        if (propertyInfo.GetValue(BindingContext) is AdressenauswahlViewModel adressenAuswahlViewModel)
        {
            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<Land>(
                adressenAuswahlViewModel,
                "Land",
                "Land suchen",
                nameof(Land),
                nameof(adressenAuswahlViewModel.VerfuegbareLaender),
                vm => vm.VerfuegbareLaender?.AsQueryable() ?? Enumerable.Empty<Land>().AsQueryable(),
                land => land.Bezeichnung,
                vm => vm.SelectedLand = null
            ));

            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<Ort>(
                adressenAuswahlViewModel,
                "Wohnort",
                "Ort suchen",
                nameof(Ort),
                nameof(adressenAuswahlViewModel.VerfuegbareOrte),
                vm => vm.VerfuegbareOrte?.AsQueryable() ?? Enumerable.Empty<Ort>().AsQueryable(),
                ort => ort.Bezeichnung,
                vm => vm.SelectedOrt = null
            ));

            // The literal "Postleitzahl" produces the editor property SelectedPostleitzahl,
            // matching the others that use nameof.
            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<Postleitzahl>(
                adressenAuswahlViewModel,
                "PLZ",
                "Postleitzahl suchen",
                "Postleitzahl",
                nameof(adressenAuswahlViewModel.VerfuegbarePostleitzahlen),
                vm => vm.VerfuegbarePostleitzahlen?.AsQueryable() ?? Enumerable.Empty<Postleitzahl>().AsQueryable(),
                postleitzahl => postleitzahl.Bezeichnung,
                vm => vm.SelectedPostleitzahl = null
            ));

            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<Strasse>(
                adressenAuswahlViewModel,
                "Straße",
                "Straße suchen",
                nameof(Strasse),
                nameof(adressenAuswahlViewModel.VerfuegbareStrassen),
                vm => vm.VerfuegbareStrassen?.AsQueryable() ?? Enumerable.Empty<Strasse>().AsQueryable(),
                strasse => strasse.Bezeichnung,
                vm => vm.SelectedStrasse = null
            ));

            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<Hausnummer>(
                adressenAuswahlViewModel,
                "Hausnummer",
                "Hausnummer suchen",
                nameof(Hausnummer),
                nameof(adressenAuswahlViewModel.VerfuegbareHausnummern),
                vm => vm.VerfuegbareHausnummern?.AsQueryable() ?? Enumerable.Empty<Hausnummer>().AsQueryable(),
                hausnummer => hausnummer.Bezeichnung,
                vm => vm.SelectedHausnummer = null
            ));

            Items.Add(CreateAutoCompleteEditorForAddAddressPicker<HausnummerZusatz>(
                adressenAuswahlViewModel,
                "Zusatz",
                "Hausnummerzusatz suchen",
                nameof(HausnummerZusatz),
                nameof(adressenAuswahlViewModel.VerfuegbareHausnummerZusaetze),
                vm => vm.VerfuegbareHausnummerZusaetze?.AsQueryable() ?? Enumerable.Empty<HausnummerZusatz>().AsQueryable(),
                hausnummerZusatz => hausnummerZusatz.Bezeichnung,
                vm => vm.SelectedHausnummerZusatz = null
            ));

            Items.Add(CreateRadEntryEditor("Top/Tür", "TopTuer", "Top/Tür eingeben", adressenAuswahlViewModel, isEnabled: true));
            // The number field is shown but disabled and has no placeholder.
            Items.Add(CreateRadEntryEditor("Nr.", "Nummer", null, adressenAuswahlViewModel, isEnabled: false));
            Items.Add(CreateRadEntryEditor("Adresszusatz", nameof(AdressenauswahlViewModel.Adresszusatz), "Adresszusatz eingeben", adressenAuswahlViewModel, isEnabled: true));
        }
    }

    /// <summary>
    /// Creates an entry bound to a property of the address view model, which is set as its binding
    /// context so PropertyName resolves there; visibility follows IsControlVisible on the same view
    /// model.
    /// </summary>
    private DataFormRadEntryEditor CreateRadEntryEditor(string headerText, string propertyName, string placeholder, AdressenauswahlViewModel adressauswahl, bool isEnabled = true)
    {
        var editor = new DataFormRadEntryEditor
        {
            HeaderText = headerText,
            PropertyName = propertyName,
            Placeholder = placeholder,
            BindingContext = adressauswahl,
            EditorStyle = ResourceHelper.TryGetResourceStyle("RadEntryStyle"),
            IsEnabled = isEnabled
        };

        editor.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsControlVisible"));

        return editor;
    }

    /// <summary>
    /// Creates one address autocomplete. Its ItemsSource binds by name to the view model's list,
    /// e.g. VerfuegbareOrte, and its text is converted to and from a T item by
    /// AutoCompleteTextToObjectConverter using the selector and display function. The editor's
    /// PropertyName is "Selected" plus propertyName, e.g. "Ort" becomes SelectedOrt.
    /// </summary>
    private DataFormCustomEditor CreateAutoCompleteEditorForAddAddressPicker<T>(
            AdressenauswahlViewModel viewModel,
            string headerText,
            string placeholder,
            string propertyName,
            string itemSourcePropertyName,
            Func<AdressenauswahlViewModel, IQueryable<T>> availableItemsSelector,
            Func<T, string> displayMemberSelector,
            Action<AdressenauswahlViewModel> clearSelectionAction)
    {
        var autoComplete = new RadAutoComplete
        {
            TextSearchPath = "Bezeichnung",
            Placeholder = placeholder,
            Style = ResourceHelper.TryGetResourceStyle("RadAutoCompleteStyle"),
            NoResultsTemplate = new DataTemplate(() => new ContentView())
        };

        autoComplete.TextChanged += (s, e) =>
        {
            // Only a change to null text counts as clearing; the action then nulls the matching
            // selection on the view model.
            if (e.OldTextValue != e.NewTextValue && e.NewTextValue == null)
            {
                clearSelectionAction(viewModel);
            }
        };

        var converter = new AutoCompleteTextToObjectConverter<T>(viewModel, availableItemsSelector, displayMemberSelector);

        autoComplete.SetBinding(RadAutoComplete.ItemsSourceProperty, new Binding(itemSourcePropertyName));
        autoComplete.SetBinding(RadAutoComplete.TextProperty, new Binding("Value", BindingMode.TwoWay, converter, source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));

        var editor = new DataFormCustomEditor
        {
            HeaderText = headerText,
            BindingContext = viewModel,
            EditorTemplate = new ControlTemplate(() => autoComplete),
            PropertyName = "Selected" + propertyName
        };

        editor.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsControlVisible"));

        return editor;
    }

    /// <summary>
    /// Adds the station editors for the property's PositionsauswahlViewModel: a line autocomplete,
    /// direction and stop combo boxes, and an exit stop combo box only when HasAusteiegsHaltestelle
    /// is true at creation time. Each editor gets the view model as binding context so PropertyName
    /// and the Verfuegbare lists resolve on it. Nothing is added when the value is not such a view
    /// model.
    /// </summary>
    private void AddStationPicker(string name, RadDataForm dataForm, PropertyInfo propertyInfo, CustomDataTyp customDataTyp)
    {
        if (propertyInfo.GetValue(BindingContext) is PositionsauswahlViewModel stationSelectionViewModel)
        {
            var autoCompleteLinie = new RadAutoComplete()
            {
                TextSearchPath = "Bezeichnung",
                Placeholder = "Linie suchen",
                Style = ResourceHelper.TryGetResourceStyle("RadAutoCompleteStyle")
            };
            // Clearing the line text to null resets SelectedLinie.
            autoCompleteLinie.TextChanged += (s, e) =>
            {
                if (e.OldTextValue != e.NewTextValue && e.NewTextValue == null)
                {
                    stationSelectionViewModel.SelectedLinie = null;
                }
            };

            var cityEditor = new DataFormCustomEditor
            {
                BindingContext = stationSelectionViewModel,
                HeaderText = "Linie",
                EditorTemplate = new ControlTemplate(() => autoCompleteLinie),
                PropertyName = "SelectedLinie"
            };

            autoCompleteLinie.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsLinieEnabled"));

            autoCompleteLinie.SetBinding(RadAutoComplete.ItemsSourceProperty, new Binding("VerfuegbareLinien"));

            // The line text is converted to and from a line object by
            // AutoCompleteTextToLinieConverter, which receives the view model.
            autoCompleteLinie.SetBinding(RadAutoComplete.TextProperty,
                new Binding("Value", BindingMode.TwoWay, new AutoCompleteTextToLinieConverter(stationSelectionViewModel),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.TemplatedParent)));
            Items.Add(cityEditor);

            // One combo style with display path Bezeichnung is shared by all station combo boxes.
            var style = GetComboBoxStyle(propertyInfo, "Bezeichnung");

            var semesterEditor = new DataFormRadComboBoxEditor
            {
                BindingContext = stationSelectionViewModel,
                EditorStyle = style,
                Placeholder = "Richtung auswählen",
                PropertyName = "SelectedRichtung",
                HeaderText = "Richtung"
            };

            semesterEditor.SetBinding(DataFormRadComboBoxEditor.ItemsSourceProperty, new Binding("VerfuegbareRichtungen"));
            // The direction combo box is read-only whenever IsRichtungReadOnly is true on the view
            // model.
            semesterEditor.SetBinding(DataFormRadComboBoxEditor.IsReadOnlyProperty, new Binding("IsRichtungReadOnly"));

            Items.Add(semesterEditor);

            var gebietEditor = new DataFormRadComboBoxEditor
            {
                BindingContext = stationSelectionViewModel,
                EditorStyle = style,
                Placeholder = "Haltestelle auswählen",
                PropertyName = "SelectedHaltestelle",
                HeaderText = "Haltestelle"
            };

            gebietEditor.SetBinding(DataFormRadComboBoxEditor.ItemsSourceProperty, new Binding("VerfuegbareHaltestellen"));

            Items.Add(gebietEditor);

            if (stationSelectionViewModel.HasAusteiegsHaltestelle)
            {
                var ausstiegshaltestelleEditor = new DataFormRadComboBoxEditor
                {
                    BindingContext = stationSelectionViewModel,
                    EditorStyle = style,
                    Placeholder = "Ausstiegshaltestelle auswählen",
                    PropertyName = "SelectedAusstiegsHaltestelle",
                    HeaderText = "Ausstiegshaltestelle"
                };

                ausstiegshaltestelleEditor.SetBinding(DataFormRadComboBoxEditor.ItemsSourceProperty, new Binding("VerfuegbareAusstigesHaltestellen"));

                Items.Add(ausstiegshaltestelleEditor);
            }
        }
    }

    /// <summary>
    /// Writes the current values back into the definition, the reverse of Init. Each field's
    /// property is looked up by name on BindingContext's runtime type, and a field with no matching
    /// property gets SelectedValue null. Does nothing for models without a definition.
    /// </summary>
    public void SetSelectedValuesInDataForm()
    {
        if (this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition == null)
        {
            return;
        }

        foreach (var field in this.dynamicDataFormPropertyViewModel?.DynamicDataFormDefinition.Fields)
        {
            var propertyInfo = BindingContext.GetType().GetProperty(field.Name);
            field.SelectedValue = propertyInfo?.GetValue(BindingContext);
        }
    }
}
