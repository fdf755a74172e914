/*
 * Turns an auto-complete item into its display text: a Linie shows its Bezeichnung, and any other
 * item shows its ToString() result.
 */
using Telerik.Maui.Controls.AutoComplete;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;

namespace Prinevik.Mobile.Module.Core.DynamicDataform
{
	class AutoCompleteDisplayTextFormatter : IDisplayTextFormatter
	{
		public string FormatItem(object item)
		{
			if (item is Linie linie)
			{
				return linie.Bezeichnung;
			}
			return item.ToString();
		}
	}
}
