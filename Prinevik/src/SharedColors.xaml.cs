/*
 * Code-behind for a XAML resource dictionary; its constructor loads the entries declared in
 * markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prinevik;
public partial class SharedColors : ResourceDictionary
{
	public SharedColors()
	{
		InitializeComponent();
	}
}
