/*
 * Sets IsRequired to false after the base constructor has run, overriding whatever value the base
 * assigns.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl;

public sealed class OptionalPositionsauswahlViewModel : PositionsauswahlViewModel {
	public OptionalPositionsauswahlViewModel() {
		IsRequired = false;
	}
}
