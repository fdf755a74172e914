/*
 * Code-behind for a XAML-defined resource dictionary, populated on construction.
 */
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

namespace Prinevik;

public partial class SharedMauiControlStyles : ResourceDictionary
{
    public SharedMauiControlStyles()
    {
        // Loads the paired XAML markup's resources into this dictionary.
        this.InitializeComponent();
    }
}
