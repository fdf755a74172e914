/*
 * Shows a grouped, multi-step data form as tabs, with one tab for each DynamicGroupItem of a group
 * view model; each tab's header, icon and visibility are bound to its item. Each tab view holds a
 * header bar, a DynamicDataFormView for the item's fields, a forward button and a discard button
 * that starts hidden. The forward button moves to the next visible tab. On the last visible tab it
 * validates all visible tabs and either jumps to the first one with errors, or saves through the
 * view model, resets the values and returns to the first tab. CrateDynamicGroupViews must run
 * first, since it builds the tabs and stores the view model that the buttons use.
 */
using Prinevik.Helpers;
using Briraria;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using System.Collections.ObjectModel;
using System.Reflection;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

public class GroupDynamicDataFormView : RadTabView
{
    private Button resetButton;
    /// <summary>
    /// Every CreateTabView call overwrites this field, so after construction it holds the last
    /// tab's forward button; OnSelectionChanged uses it when it cannot find the selected tab's own
    /// button.
    /// </summary>
    private Button button;
    /// <summary>
    /// Set by CrateDynamicGroupViews; the button commands call Save, SetDefaultValues,
    /// LoadOnAppearing and OnCompleted on it, so it must be set before any button is pressed.
    /// </summary>
    private GroupDynamicDataFormPropertyViewModel viewModel;

    /// <summary>
    /// Raised only when the forward button moves on to the next visible tab; selecting a tab
    /// directly, jumping to a tab with errors or returning to the first tab does not raise it.
    /// </summary>
    public event EventHandler? SelectedTabChanged;

    /// <summary>
    /// Stores the view model, applies the optional header style, sets the item template, builds
    /// every tab view and then subscribes to selection changes. Each call adds one more
    /// SelectionChanged handler.
    /// </summary>
    public void CrateDynamicGroupViews(GroupDynamicDataFormPropertyViewModel groupDynamicDataFormPropertyViewModel)
    {
        this.viewModel = groupDynamicDataFormPropertyViewModel;

        if (Application.Current?.Resources.TryGetValue("ImageTabViewHeaderItemStyle", out object itemStyle) ?? false)
        {
            this.HeaderItemStyle = (Style)itemStyle;
        }

        // Each tab item's binding context is a DynamicGroupItem. The content binds to its prebuilt
        // View, and visibility binds to the path "ViewModel.IsTabVisible", so hidden tabs drop out
        // of the visible-tab counts used below.
        this.ItemTemplate =
            new DataTemplate(() =>
            {
                var tabViewItem = new TabViewItem();
                tabViewItem.SetBinding(TabViewItem.HeaderTextProperty, nameof(DynamicGroupItem.HeadText));
                tabViewItem.SetBinding(TabViewItem.ContentProperty, nameof(DynamicGroupItem.View));
                tabViewItem.SetBinding(TabViewItem.ImageSourceProperty, nameof(DynamicGroupItem.ImageSource));
                tabViewItem.SetBinding(TabViewItem.IsVisibleProperty, nameof(DynamicGroupItem.ViewModel) + "." + nameof(DynamicGroupItem.ViewModel.IsTabVisible));
                return tabViewItem;
            });

        // The views are built before ItemsSource is assigned, so each item's View is already set
        // when the template binds to it.
        var dynamicViews = GetDynamicViews(groupDynamicDataFormPropertyViewModel);
        this.ItemsSource = dynamicViews;

        this.SelectionChanged += OnSelectionChanged;
    }

    /// <summary>
    /// Counts only visible tabs and updates the buttons of the selected tab, so the last visible
    /// tab reads "Speichern".
    /// </summary>
    private void OnSelectionChanged(object sender, EventArgs e)
    {
        // Example: tabs A, B (hidden) and C with C selected give visibleItems [A, C] and index 1,
        // the last one, so the button reads "Speichern". A selection that is not among the visible
        // tabs gives -1, which counts as not last unless no tab is visible.
        var visibleItems = this.Items.Where(tab => tab.IsVisible).ToList();
        int index = visibleItems.IndexOf(this.SelectedItem);

        // The selected tab's own buttons sit at child 1 and 2 of its inner grid.
        var tabButton = this.button;
        var tabResetButton = this.resetButton;
        // If the selected content does not have this grid shape, the buttons from the last built
        // tab, held in the fields, are relabelled instead.
        if ((this.SelectedItem?.BindingContext as DynamicGroupItem)?.View is Grid grid
            && grid.Children[1] is Grid innerGrid)
        {
            tabButton = innerGrid.Children[1] as Button ?? tabButton;
            tabResetButton = innerGrid.Children[2] as Button ?? tabResetButton;
        }

        if (index < (visibleItems.Count - 1))
        {
            tabButton.Text = "Weiter";
            if (tabResetButton is not null)
            {
                tabResetButton.IsVisible = false;
            }
        }
        else
        {
            tabButton.Text = "Speichern";
            if (tabResetButton is not null)
            {
                tabResetButton.IsVisible = true;
            }
        }
    }

    /// <summary>
    /// Attaches a newly built view to every item and returns the view model's own collection rather
    /// than a copy, so the tabs show exactly the view model's items.
    /// </summary>
    private ObservableCollection<DynamicGroupItem> GetDynamicViews(GroupDynamicDataFormPropertyViewModel groupDynamicDataFormPropertyViewModel)
    {
        foreach (var dynamicGroupItem in groupDynamicDataFormPropertyViewModel.DynamicGroupItems)
        {
            dynamicGroupItem.View = CreateTabView(dynamicGroupItem);
        }

        return groupDynamicDataFormPropertyViewModel.DynamicGroupItems;
    }

    /// <summary>
    /// Row 0 holds a header bar with GroupHeaderText. Row 1 holds an inner grid with the
    /// DynamicDataFormView in its row 0, the forward button in row 1 and the discard button in row
    /// 2. OnSelectionChanged and both commands find the form through Children[1] and then
    /// Children[0], and the buttons through inner children 1 and 2, so this child order must stay
    /// as it is.
    /// </summary>
    private View CreateTabView(DynamicGroupItem dynamicGroupItem)
    {
        var mainGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            },
        };

        var dynamicDataForm = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto }
            }
        };

        // Each tab gets its own button, but the command acts on the whole tab view: it reads the
        // current SelectedItem and goes through all items, not just its own tab.
        this.button = new Button
        {
            Text = "Weiter",
            VerticalOptions = new LayoutOptions
            {
                Alignment = LayoutAlignment.End,
                Expands = true
            },
            Command = new Command(async () =>
            {
                // The visible list is rebuilt when the button is pressed, so tabs shown or hidden
                // since construction are counted. Example: with visible tabs [A, B, C] and B
                // selected, index 1 is below 2, so C is selected.
                var index = Items.Where(tab=>tab.IsVisible).ToList().IndexOf(this.SelectedItem);

                if (index < Items.Where(tab => tab.IsVisible).ToList().Count - 1)
                {
                    this.SelectedItem = Items.Where(tab => tab.IsVisible).ToList()[index + 1];
                    this.SelectedTabChanged.Raise(this);
                }
                else
                {
                    // All visible tabs are validated, not only the current one, and only the first
                    // tab in item order that reports errors is kept for focusing.
                    var hasFindError = false;

                    DynamicGroupItem errorItem = null;
                    DynamicDataFormView errorView = null;
                    
                    foreach (DynamicGroupItem groupDynamicData in this.ItemsSource)
                    {
                        // Hidden tabs are skipped, so their fields do not stop the form from being
                        // saved.
                        if (!groupDynamicData.ViewModel.IsTabVisible)
                        {
                            continue;
                        }

                        var groupView = groupDynamicData.View;

                        if (groupView is Grid grid)
                        {

                            var view = grid.Children[1];

                            if (view is Grid innerGrid)
                            {
                                view = innerGrid.Children[0];

                                if (view is DynamicDataFormView dynamicDataFormView)
                                {
                                    var hasErrors = dynamicDataFormView.Validate();

                                    if (hasErrors)
                                    {
                                        if (!hasFindError)
                                        {
                                            hasFindError = true;
                                            errorView = dynamicDataFormView;
                                            errorItem = groupDynamicData; 
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Selects the tab whose binding context is the failing item and focuses its
                    // first invalid field; nothing is saved.
                    if (hasFindError && errorView is not null)
                    {
                        this.SelectedItem = this.Items.Where(tab => tab.BindingContext == errorItem).FirstOrDefault();
                        errorView.SetFocusToFirstValidationErrorItem();
                    }
                    else if(await this.viewModel.Save())
                    {
                        // Each tab is reset to its defaults unless its view model sets
                        // IgnoreResetingValues; unlike the validation pass, this loop does not
                        // skip hidden tabs.
                        foreach (DynamicGroupItem groupDynamicData in this.ItemsSource)
                        {
                            if (groupDynamicData.ViewModel.IgnoreResetingValues)
                            {
                                continue;
                            }

                            IView view = groupDynamicData.View;
                            if (view is Grid grid)
                            {

                                view = grid.Children[1];

                                if (view is Grid innerGrid)
                                {
                                    view = innerGrid.Children[0];

                                    if (view is DynamicDataFormView dynamicDataFormView)
                                    {
                                        dynamicDataFormView.SetDefaultValues();
                                    }
                                }
                            }
                        }

                        // The controls are reset first, then the view model restores its own
                        // defaults and reloads, the first tab is selected, and OnCompleted runs
                        // last.
                        await this.viewModel.SetDefaultValues();
                        await this.viewModel.LoadOnAppearing();

                        this.SelectedItem = this.Items[0];

                        await this.viewModel.OnCompleted();
                    }
                }
            })
        }; 

        // Each style is applied only when the app resources contain its key; otherwise the control
        // keeps its default look.
        if(Application.Current?.Resources.TryGetValue("BaseButtonStyle", out object style) ?? false)
        {
            button.Style = (Style)style;
        }

        if (Application.Current?.Resources.TryGetValue("BaseGridStyle", out object gridStyle) ?? false)
        {
            dynamicDataForm.Style = (Style)gridStyle;
        }

        // The form view binds to the item's view model and builds its controls from that view
        // model's properties.
        var grid2 = new DynamicDataFormView() { BindingContext = dynamicGroupItem.ViewModel };

        grid2.CreateControlsFromProperties(dynamicGroupItem.ViewModel);
        grid2.VerticalOptions = new LayoutOptions
        {
            Alignment = LayoutAlignment.Fill,
            Expands = true
        };

        var header = new HorizontalStackLayout
        {
            Spacing = 10,
            BackgroundColor = Color.FromArgb("#f6f5f3"),
            Padding = new Thickness(10),
            Children =
            {
                new Label
                {
                    Text = dynamicGroupItem.GroupHeaderText,
                    VerticalOptions = new LayoutOptions
                    {
                        Alignment = LayoutAlignment.Start,
                        Expands = true
                    },
                    TextColor = Color.FromArgb("#000000"),
                    FontAttributes = FontAttributes.Bold
                }
            }
        };

        if (Application.Current?.Resources.TryGetValue("BodyLLabelStyle", out object labelStyle) ?? false)
        {
            ((Label)header.Children[0]).Style = (Style)labelStyle;
        }

        mainGrid.Children.Add(header);
        mainGrid.SetRow(header, 0);

        dynamicDataForm.Children.Add(grid2);
        dynamicDataForm.SetRow(grid2, 0);
        dynamicDataForm.Children.Add(button);
        dynamicDataForm.SetRow(button, 1);

        // As with button, the field ends up holding only the last tab's reset button; OnSelectionChanged
        // shows the selected tab's own one.
        this.resetButton = new Button
        {
            Text = "Daten verwerfen",
            Style = Helpers.ResourceHelper.TryGetResourceStyle("BaseButtonStyle"),
            VerticalOptions = new LayoutOptions
            {
                Alignment = LayoutAlignment.End,
                Expands = true
            },
            IsVisible = false,
            Command = new Command(async () =>
            {
                // Discard resets every tab without saving, including hidden tabs and those with
                // IgnoreResetingValues, then reloads and returns to the first tab. Starting
                // hidden, the button is shown by OnSelectionChanged only while the last visible
                // tab is selected.
                foreach (DynamicGroupItem groupDynamicData in this.ItemsSource)
                {
                    IView view = groupDynamicData.View;

                    if (view is Grid grid)
                    {

                        view = grid.Children[1];

                        if (view is Grid innerGrid)
                        {
                            view = innerGrid.Children[0];

                            if (view is DynamicDataFormView dynamicDataFormView)
                            {
                                dynamicDataFormView.SetDefaultValues();
                            }
                        }
                    }
                }

                await this.viewModel.SetDefaultValues();
                await this.viewModel.LoadOnAppearing();

                this.SelectedItem = this.Items[0];
            })
        };

        // Adds a third row to the two declared above, so the discard button sits below the forward
        // button.
        dynamicDataForm.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        dynamicDataForm.Children.Add(this.resetButton);
        dynamicDataForm.SetRow(resetButton, 2);

        mainGrid.Children.Add(dynamicDataForm);
        mainGrid.SetRow(dynamicDataForm, 1);

        return mainGrid;
    }
}
