/*
 * Kinds of confirm button in a data form; Save is value 0, the default.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain
{
	public enum ConfirmButtonType
	{
		Save,
		Next,
		Finish,
		Cancel
	}
}
