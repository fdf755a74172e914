/*
 * Data form control templates, numbered 0 to 4 in declaration order.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain
{
	public enum DataFormControlTemplate
	{
		Listpicker,
		ComboBox,
		StartStationPicker,
		RadioButtonGroup,
		CheckBoxGroup
	}
}
