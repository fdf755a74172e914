using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;
using System.Reflection;
using Prinevik.Helpers;
using System;
using System.Linq;
using Prinevik.Mobile.Models;
using System.Collections;

namespace Prinevik.Mobile.CustomControls.ListView.Views;

/// <summary>
/// Eine benutzerdefinierte Steuerung, die ein Rahmen-Control und eine Selektionsseite kombiniert,
/// um Benutzern die Auswahl von Elementen aus einer Liste zu ermöglichen.
/// </summary>
public partial class DynamicSelectionControl : ContentView
{
    /// <summary>
    /// Konstruktor, initialisiert die Komponente.
    /// </summary>
    public DynamicSelectionControl()
    {
        InitializeComponent();

        // The inherited IsEnabled, set through its CLR property, raises the same name without
        // running OnIsEnabledPropertyChanged; the control is enabled only while both are true.
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(IsEnabled))
            {
                UpdateIsEnabled(IsEnabled && (bool)GetValue(IsEnabledProperty));
            }
        };
    }

    #region HeaderText

    /// <summary>
    /// Property für HeaderText.
    /// </summary>
    public static readonly BindableProperty HeaderTextProperty =
        BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DynamicSelectionControl), string.Empty, BindingMode.OneWay, propertyChanged: OnHeaderTextChanged);

    /// <summary>
    /// Der Kopftext des Steuerelements.
    /// </summary>
    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    private static void OnHeaderTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is DynamicSelectionControl control)
        {
            // The placeholder is written only while no text is set, so a later header change never
            // replaces a shown selection.
            if (string.IsNullOrEmpty(control.SelectedItemText))
            {
                control.SelectedItemText = control.HeaderText + " auswählen";
            }
        }
    }

    #endregion

    #region ItemSource

    /// <summary>
    /// Property für ItemSource.
    /// </summary>
    public static readonly BindableProperty ItemSourceProperty =
        BindableProperty.Create(nameof(ItemSource), typeof(IList), typeof(DynamicSelectionControl), null);

    /// <summary>
    /// Die Datenquelle für die Elemente in der Liste.
    /// </summary>
    public IList ItemSource
    {
        get => (IList)GetValue(ItemSourceProperty);
        set => SetValue(ItemSourceProperty, value);
    }

    #endregion

    #region DisplayMemberPath

    /// <summary>
    /// Property für DisplayMemberPath.
    /// </summary>
    public static readonly BindableProperty DisplayMemberPathProperty =
        BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(DynamicSelectionControl), null);

    /// <summary>
    /// Der Pfad zum Anzeigeeigenschaft der Elemente in der Datenquelle.
    /// </summary>
    public string DisplayMemberPath
    {
        get => (string)GetValue(DisplayMemberPathProperty);
        set => SetValue(DisplayMemberPathProperty, value);
    }

    #endregion

    #region SelectedItemText

    /// <summary>
    /// Property für SelectedItemText.
    /// </summary>
    public static readonly BindableProperty SelectedItemTextProperty =
        BindableProperty.Create(nameof(SelectedItemText), typeof(string), typeof(DynamicSelectionControl), null);

    /// <summary>
    /// Der ausgewählte Text des Steuerelements.
    /// </summary>
    public string SelectedItemText
    {
        get => (string)GetValue(SelectedItemTextProperty);
        set => SetValue(SelectedItemTextProperty, value);
    }

    #endregion

    #region SelectedItem

    /// <summary>
    /// Property für SelectedItem.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(DynamicSelectionControl), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

    /// <summary>
    /// Das aktuell ausgewählte Element.
    /// </summary>
    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    /// <summary>
    /// Behandelt die Änderung des ausgewählten Elements.
    /// </summary>
    /// <param name="bindable">Das Steuerzielobjekt.</param>
    /// <param name="oldValue">Der alte Wert des ausgewählten Elements.</param>
    /// <param name="newValue">Der neue Wert des ausgewählten Elements.</param>
    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is DynamicSelectionControl control)
        {
            if (newValue != null)
            {
                // Setzt den SelectedItemText auf den entsprechenden Wert des ausgewählten Elements.
                if (!string.IsNullOrEmpty(control.DisplayMemberPath))
                {
                    // GetProperty takes one public property name, case-sensitive, on the runtime
                    // type. A dotted path, a missing property or a null value gives empty text.
                    // With DisplayMemberPath "Name" and an item whose Name is "Berlin", the field
                    // shows "Berlin".
                    var property = newValue.GetType().GetProperty(control.DisplayMemberPath);
                    control.SelectedItemText = property?.GetValue(newValue)?.ToString() ?? string.Empty;
                }
                else
                {
                    // Without DisplayMemberPath the item's own ToString() is shown.
                    control.SelectedItemText = newValue.ToString() ?? string.Empty;
                }
            }
            else
            {
                // Setzt den SelectedItemText auf den Kopftext, wenn kein Element ausgewählt ist.
                control.SelectedItemText = control.HeaderText + " auswählen";
            }

            // Aktualisiert die Sichtbarkeit des Grids basierend auf dem ausgewählten Text.
            control.UpdateGridVisibility();
        }
    }

    #endregion

    /// <summary>
    /// Show the SelectionPage or GroupedSelectionPage if ItemSource is available.
    /// </summary>
    private async void OnFrameTapped(object sender, EventArgs e)
    {
        // selectionEntry.IsEnabled is kept equal to IsEnabled by UpdateIsEnabled, so a disabled
        // control ignores taps. A null ItemSource does nothing.
        if (ItemSource != null && selectionEntry.IsEnabled)
        {
            // One closed Grouping<,> item anywhere in ItemSource sends the whole list to the
            // grouped page. An empty list has no such item, so it opens the flat SelectionPage.
            bool isGrouping = ItemSource.Cast<object>().Any(item => item.GetType().IsGenericType && item.GetType().GetGenericTypeDefinition() == typeof(Grouping<,>));

            if (isGrouping)
            {
                var groupedSelectionPage = new GroupedSelectionPage(ItemSource, DisplayMemberPath, HeaderText);
                // Each tap creates a new page, so the handler is attached once per page.
                groupedSelectionPage.ItemSelected += OnItemSelected;
                await Navigation.PushAsync(groupedSelectionPage);
            }
            else
            {
                var selectionPage = new SelectionPage(ItemSource, DisplayMemberPath, HeaderText);
                selectionPage.ItemSelected += OnItemSelected;
                await Navigation.PushAsync(selectionPage);
            }



        }

    }

    /// <summary>
    /// Handle the item selection from SelectionPage.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="selectedItem">The selected item.</param>
    private void OnItemSelected(object sender, object selectedItem)
    {
        // The object operator here compares references, so an equal but distinct instance still
        // counts as a new selection.
        if (SelectedItem != selectedItem)
        {
            // Setting SelectedItem runs OnSelectedItemChanged, which fills SelectedItemText by the
            // same rule and refreshes the header visibility.
            SelectedItem = selectedItem;

            if (!string.IsNullOrEmpty(DisplayMemberPath))
            {
                var property = selectedItem.GetType().GetProperty(DisplayMemberPath);
                SelectedItemText = property?.GetValue(selectedItem)?.ToString() ?? string.Empty;
            }
            else
            {
                SelectedItemText = selectedItem.ToString() ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// Update the visibility of the grid based on the selected text.
    /// </summary>
    private void UpdateGridVisibility()
    {
        // The header label shows only when the text is non-empty and differs from HeaderText. This
        // runs only from OnSelectedItemChanged, so HeaderGrid stays hidden until SelectedItem
        // changes.
        HeaderGrid.IsVisible = !string.IsNullOrEmpty(SelectedItemText) && SelectedItemText != HeaderText;
    }

    #region IsEnabled

    /// <summary>
    /// Property für IsEnabled.
    /// </summary>
    public static readonly BindableProperty IsEnabledProperty =
        BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(DynamicSelectionControl), true, BindingMode.OneWay, propertyChanged: OnIsEnabledPropertyChanged);

    /// <summary>
    /// Behandelt die IsEnabled-Eigenschaft
    /// </summary>
    private static void OnIsEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is DynamicSelectionControl control && newValue is bool isEnabled)
        {
            control.UpdateIsEnabled(isEnabled);
        }
    }

    /// <summary>
    /// Updates the enabled state of the selection elements.
    /// </summary>
    /// <param name="isEnabled">Indicates whether the control is enabled.</param>
    private void UpdateIsEnabled(bool isEnabled)
    {
        selectionEntry.IsEnabled = isEnabled;
        selectionBorder.IsEnabled = isEnabled;
        // The enabled colour is fixed to black and overrides any style text colour. The disabled
        // colour comes from the "Gray400" resource.
        selectionEntry.TextColor = isEnabled ? Colors.Black : ResourceHelper.TryGetResourceColor("Gray400");
        // Hiding the arrow is the visible cue that tapping does nothing.
        arrowRightImage.IsVisible = isEnabled;
    }

    #endregion
}
