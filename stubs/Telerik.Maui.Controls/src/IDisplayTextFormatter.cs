// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): the autocomplete's display text formatter.
namespace Telerik.Maui.Controls.AutoComplete;

public interface IDisplayTextFormatter
{
    string FormatItem(object item);
}
