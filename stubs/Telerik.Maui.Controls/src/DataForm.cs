// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): RadDataForm and its editors, built from
// MAUI's own controls and validated on the bound object's System.ComponentModel.DataAnnotations attributes.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Telerik.Maui.Controls;

public enum DataFormValidationMode { LostFocus, Explicit }

/// <summary>
/// The callers name only None; a header shows as long as no HeaderDisplayOptions is set.
/// </summary>
public enum DataFormHeaderDisplayOptions { None }

/// <summary>
/// Unset (0), every change goes to the bound object at once; Explicit keeps the changes in the editors.
/// </summary>
public enum DataFormCommitMode { Explicit = 1 }

/// <summary>
/// Lays its editors out one under the other. Each editor shows a header, its control and an error label.
/// </summary>
[ContentProperty(nameof(Items))]
public class RadDataForm : ContentView
{
    public static readonly BindableProperty ErrorLabelStyleProperty = BindableProperty.Create(nameof(ErrorLabelStyle), typeof(Style), typeof(RadDataForm));
    public static readonly BindableProperty HeaderLabelStyleProperty = BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(RadDataForm));

    private readonly VerticalStackLayout itemLayout = new();
    private DataFormCommitMode commitMode;
    internal DataFormHeaderDisplayOptions? headerDisplayOptions;

    public RadDataForm()
    {
        Content = itemLayout;
        Items.CollectionChanged += (s, e) =>
        {
            itemLayout.Children.Clear();
            foreach (var editor in Items)
            {
                itemLayout.Children.Add(editor);
                editor.Attach(this);
            }
        };
    }

    public ObservableCollection<DataFormEditor> Items { get; } = new();

    public View ItemContent => itemLayout;

    /// <summary>
    /// Every caller switches it off and lists its editors itself; no editors are generated here.
    /// </summary>
    public bool AutoGenerateItems { get; set; }

    public DataFormValidationMode ValidationMode { get; set; }

    public DataFormCommitMode CommitMode
    {
        get => commitMode;
        set { commitMode = value; Refresh(); }
    }

    public DataFormHeaderDisplayOptions HeaderDisplayOptions
    {
        get => headerDisplayOptions ?? default;
        set { headerDisplayOptions = value; Refresh(); }
    }

    public Style ErrorLabelStyle
    {
        get => (Style)GetValue(ErrorLabelStyleProperty);
        set => SetValue(ErrorLabelStyleProperty, value);
    }

    public Style HeaderLabelStyle
    {
        get => (Style)GetValue(HeaderLabelStyleProperty);
        set => SetValue(HeaderLabelStyleProperty, value);
    }

    public bool HasValidationErrors => Items.Any(editor => editor.HasValidationErrors);

    /// <summary>
    /// Validates every editor and shows its errors. Returns true when none has errors.
    /// </summary>
    public bool ValidateChanges()
    {
        foreach (var editor in Items)
        {
            editor.Validate();
        }

        return !HasValidationErrors;
    }

    private void Refresh()
    {
        foreach (var editor in Items)
        {
            editor.Refresh();
        }
    }
}

/// <summary>
/// One row of the form: its Value is bound to PropertyName on the BindingContext (the form's, unless set),
/// and its control is bound to Value.
/// </summary>
public abstract class DataFormEditor : ContentView
{
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(DataFormEditor), null, BindingMode.TwoWay);

    private readonly Label headerLabel = new();
    private readonly Label errorLabel = new() { IsVisible = false };
    private DataFormHeaderDisplayOptions? headerDisplayOptions;
    private RadDataForm form;

    protected DataFormEditor()
    {
        // ValidationMode LostFocus: validate when any control inside the editor loses the focus.
        DescendantAdded += (s, e) =>
        {
            if (e.Element is VisualElement element)
            {
                element.Unfocused += (_, _) =>
                {
                    if (form?.ValidationMode == DataFormValidationMode.LostFocus)
                    {
                        Validate();
                    }
                };
            }
        };
    }

    public string PropertyName { get; set; }

    public string HeaderText { get; set; }

    public string Placeholder { get; set; }

    public Style EditorStyle { get; set; }

    public DataFormHeaderDisplayOptions HeaderDisplayOptions
    {
        get => headerDisplayOptions ?? default;
        set { headerDisplayOptions = value; Refresh(); }
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public bool HasValidationErrors { get; private set; }

    internal abstract View CreateEditor();

    internal T Bind<T>(T view, BindableProperty property) where T : View
    {
        view.SetBinding(property, new Binding(nameof(Value), BindingMode.TwoWay, source: this));
        return view;
    }

    internal void Attach(RadDataForm dataForm)
    {
        if (form != null)
        {
            return;
        }

        form = dataForm;
        headerLabel.SetBinding(StyleProperty, new Binding(nameof(RadDataForm.HeaderLabelStyle), source: dataForm));
        errorLabel.SetBinding(StyleProperty, new Binding(nameof(RadDataForm.ErrorLabelStyle), source: dataForm));
        Refresh();
        ControlTemplate = new ControlTemplate(() => new VerticalStackLayout { headerLabel, CreateEditor(), errorLabel });
    }

    internal void Refresh()
    {
        if (form == null)
        {
            return;
        }

        SetBinding(ValueProperty, new Binding(PropertyName, form.CommitMode == DataFormCommitMode.Explicit ? BindingMode.OneWay : BindingMode.TwoWay));
        headerLabel.Text = HeaderText ?? BoundProperty?.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? PropertyName;
        headerLabel.IsVisible = headerDisplayOptions == null && form.headerDisplayOptions == null;
    }

    /// <summary>
    /// Checks the value against the validation attributes of the bound property: the committed value, or with
    /// CommitMode Explicit the value still held by the editor.
    /// </summary>
    internal void Validate()
    {
        var property = BoundProperty;
        var results = new List<ValidationResult>();
        var value = form?.CommitMode == DataFormCommitMode.Explicit ? Value : property?.GetValue(BindingContext);
        HasValidationErrors = property != null
            && !Validator.TryValidateProperty(value, new ValidationContext(BindingContext) { MemberName = PropertyName }, results);
        errorLabel.Text = string.Join(Environment.NewLine, results.Select(result => result.ErrorMessage));
        errorLabel.IsVisible = HasValidationErrors;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        Refresh();
    }

    private PropertyInfo BoundProperty => PropertyName == null ? null : BindingContext?.GetType().GetProperty(PropertyName);
}

/// <summary>
/// Shows its EditorTemplate; the template binds to Value through its templated parent, this editor.
/// </summary>
public class DataFormCustomEditor : DataFormEditor
{
    public ControlTemplate EditorTemplate { get; set; }

    internal override View CreateEditor() => (View)EditorTemplate.CreateContent();
}

public class DataFormRadEntryEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new RadEntry { Placeholder = Placeholder, Style = EditorStyle }, Entry.TextProperty);
}

public class DataFormRadEntryPasswordEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new RadEntry { Placeholder = Placeholder, Style = EditorStyle, IsPassword = true }, Entry.TextProperty);
}

public class DataFormRadEmailMaskedEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new RadEntry { Placeholder = Placeholder, Style = EditorStyle, Keyboard = Keyboard.Email }, Entry.TextProperty);
}

public class DataFormRadNumericMaskedEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new RadEntry { Placeholder = Placeholder, Style = EditorStyle, Keyboard = Keyboard.Numeric }, Entry.TextProperty);
}

public class DataFormMultiLineEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new Editor { Placeholder = Placeholder, Style = EditorStyle }, Editor.TextProperty);
}

public class DataFormRadDatePickerEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new DatePicker { Style = EditorStyle }, DatePicker.DateProperty);
}

public class DataFormRadTimePickerEditor : DataFormEditor
{
    internal override View CreateEditor() => Bind(new TimePicker { Style = EditorStyle }, TimePicker.TimeProperty);
}

/// <summary>
/// A date picker and a time picker side by side; a pick in either sets Value to the date plus the time.
/// </summary>
public class DataFormRadDateTimePickerEditor : DataFormEditor
{
    internal override View CreateEditor()
    {
        var datePicker = new DatePicker();
        var timePicker = new TimePicker();
        var showing = false;

        void Show()
        {
            if (Value is DateTime value)
            {
                showing = true;
                datePicker.Date = value.Date;
                timePicker.Time = value.TimeOfDay;
                showing = false;
            }
        }

        void Pick(object sender, EventArgs e)
        {
            if (!showing && datePicker.Date is DateTime date)
            {
                Value = date.Date + (timePicker.Time ?? TimeSpan.Zero);
            }
        }

        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Value))
            {
                Show();
            }
        };
        Show();
        datePicker.DateSelected += Pick;
        timePicker.TimeSelected += Pick;
        return new HorizontalStackLayout { datePicker, timePicker };
    }
}

public class DataFormRadComboBoxEditor : DataFormEditor
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(DataFormRadComboBoxEditor));
    public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create("IsReadOnly", typeof(bool), typeof(DataFormRadComboBoxEditor));

    public IList ItemsSource
    {
        get => (IList)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    internal override View CreateEditor()
    {
        // The items come first, so that the bound selection finds its item.
        var comboBox = new RadComboBox { Title = Placeholder, Style = EditorStyle };
        comboBox.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
        comboBox.SetBinding(InputTransparentProperty, new Binding("IsReadOnly", source: this));
        return Bind(comboBox, Picker.SelectedItemProperty);
    }
}

public class DataFormRadListPickerEditor : DataFormEditor
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(DataFormRadListPickerEditor));

    public IList ItemsSource
    {
        get => (IList)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    internal override View CreateEditor()
    {
        var listPicker = new RadListPicker { Title = Placeholder, Style = EditorStyle };
        listPicker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
        return Bind(listPicker, Picker.SelectedItemProperty);
    }
}

/// <summary>
/// One segment per value of the bound enum property.
/// </summary>
public class DataFormRadSegmentedEditor : DataFormEditor
{
    internal override View CreateEditor()
    {
        var segments = new RadSegmentedControl();

        void ShowValues()
        {
            if (segments.ItemsSource == null && Value is Enum value)
            {
                segments.ItemsSource = Enum.GetValues(value.GetType());
            }
        }

        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Value))
            {
                ShowValues();
            }
        };
        ShowValues();
        return Bind(segments, RadSegmentedControl.SelectedItemProperty);
    }
}
