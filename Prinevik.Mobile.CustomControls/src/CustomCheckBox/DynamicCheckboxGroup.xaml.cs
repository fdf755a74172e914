/*
 * Shows one row per item in a bindable list, each row pairing a label with a Telerik checkbox, and
 * keeps a shared selection list in step with the checked boxes. Changing the items list rebuilds
 * every row, replacing the selection list re-checks the existing rows, and toggling a box adds or
 * removes its item. Each checkbox carries its item as its BindingContext, and the selection code
 * looks items up with the list's own Contains.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Prinevik.Helpers;
using Telerik.Maui.Controls;
using CheckBox = Microsoft.Maui.Controls.CheckBox;

namespace Prinevik.Mobile.CustomControls.CustomCheckBox
{
    public partial class DynamicCheckboxGroup : ContentView
    {
        /// <summary>
        /// Every change to this property discards all rows and builds new ones; a null list leaves
        /// the group empty.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(DynamicCheckboxGroup), default(IList), BindingMode.OneWay, propertyChanged: OnItemsSourceChanged);

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Names a public property whose value becomes each row's label text. It has no change
        /// callback, so changing it only affects rows built afterwards.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(DynamicCheckboxGroup));

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        /// <summary>
        /// Only replacing the whole list triggers re-syncing the checkboxes; adding to or removing
        /// from the current list in place does not.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(
            nameof(SelectedItems),
            typeof(IList),
            typeof(DynamicCheckboxGroup),
            null,
            BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (bindable is DynamicCheckboxGroup group)
                {
                    group.UpdateCheckboxes();
                }
            });

        public IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }


        public DynamicCheckboxGroup()
        {
            InitializeComponent();
            // Starts with an empty list so the Contains and Add calls never meet null. This runs
            // after InitializeComponent because the change callback walks CheckboxContainer.
            this.SelectedItems = new ObservableCollection<object>();
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DynamicCheckboxGroup group)
            {
                group.GenerateCheckboxes();
            }
        }

        private void GenerateCheckboxes()
        {
            this.CheckboxContainer.Children.Clear();

            if (this.ItemsSource == null)
            {
                return;
            }

            foreach (var item in this.ItemsSource)
            {
                string displayValue = GetDisplayValue(item);

                var style = ResourceHelper.TryGetResourceStyle("RadCheckBoxStyle");

                Grid checkboxWithLabelBox = new Grid
                {
                    ColumnSpacing = 20,
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }
                    },
                };

                var checkbox = new RadCheckBox
                {
                    Style = style
                };

                // The handler is attached before the initial IsChecked is set, so that assignment
                // also reaches the handler, whose Contains check stops the already-selected item
                // from being added a second time.
                checkbox.IsCheckedChanged += this.OnCheckboxCheckedChanged;
                checkbox.BindingContext = item;

                var label = new Label
                {
                    Text = displayValue,
                    Style = ResourceHelper.TryGetResourceStyle("BodyMLabelStyle"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                };

                // Child order matters: the label is child 0 and the checkbox is child 1, which
                // UpdateCheckboxes relies on when it reads Children[1].
                checkboxWithLabelBox.Children.Add(label);
                checkboxWithLabelBox.Children.Add(checkbox);

                // Column placement is independent of child order: the checkbox takes the
                // star-sized left column and the label the auto-sized right column.
                Grid.SetColumn(checkbox, 0);
                Grid.SetColumn(label, 1);

                this.CheckboxContainer.Children.Add(checkboxWithLabelBox);

                bool isSelected = this.SelectedItems.Contains(item);

                if (isSelected != checkbox.IsChecked)
                {
                    checkbox.IsChecked = isSelected;
                }
            }
        }

        private void OnCheckboxCheckedChanged(object sender, IsCheckedChangedEventArgs e)
        {
            if (sender is RadCheckBox checkbox)
            {
                if (e.OldValue == e.NewValue)
                {
                    return;
                }

                // A null value (indeterminate) counts as unchecked, so the item is removed.
                if (e.NewValue.GetValueOrDefault())
                {
                    // Guards against duplicate entries when a box is checked for an item the list
                    // already holds.
                    if (this.SelectedItems.Contains(checkbox.BindingContext))
                    {
                        return;
                    }

                    this.SelectedItems.Add(checkbox.BindingContext);
                }
                else
                {
                    this.SelectedItems.Remove(checkbox.BindingContext);
                }

                // The list reference has not changed, so SetValue raises no notification; this
                // raises PropertyChanged so bindings see the new contents.
                OnPropertyChanged(nameof(this.SelectedItems));
            }
        }

        /// <summary>
        /// Writing IsChecked here also fires the checked handler, but checking an item that is
        /// already selected hits its Contains guard, and unchecking an absent item makes Remove do
        /// nothing.
        /// </summary>
        private void UpdateCheckboxes()
        {
            foreach (var child in this.CheckboxContainer.Children)
            {
                // Any child that is not a Grid with a RadCheckBox at index 1 is skipped.
                if (child is Grid containerBox && containerBox.Children[1] is RadCheckBox checkbox)
                {
                    var item = checkbox.BindingContext;

                    bool isSelected = this.SelectedItems.Contains(item);

                    if (isSelected != checkbox.IsChecked)
                    {
                        checkbox.IsChecked = isSelected;
                    }
                }
            }
        }

        /// <summary>
        /// For example, with DisplayMemberPath "Name" and an item whose Name is "Alpha", the label
        /// reads "Alpha". A missing property or a null value gives an empty string, and an empty
        /// path falls back to the item's ToString.
        /// </summary>
        private string GetDisplayValue(object item)
        {
            if (string.IsNullOrEmpty(this.DisplayMemberPath))
            {
                return item?.ToString() ?? string.Empty;
            }

            PropertyInfo? propertyInfo = item.GetType().GetProperty(this.DisplayMemberPath);

            return propertyInfo?.GetValue(item)?.ToString() ?? string.Empty;
        }
    }
}
