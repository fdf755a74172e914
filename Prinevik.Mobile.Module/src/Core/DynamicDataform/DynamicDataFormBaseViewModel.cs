using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

namespace Prinevik.Mobile.Module.Core.DynamicDataform
{
	/// <summary>
	/// DynamicDataFormBaseViewModel erbt von <see cref="ValidatorViewModelBase"/> und enthält die grundlegende Logik für ViewModels,
	/// die in der <see cref="DynamicDataForm.BaseView"/> verwendet werden.
	/// Hier werden die allgemeinen Eigenschaften und Methoden definiert, die in den einzelnen ViewModels implementiert
	/// werden müssen.
	/// <remarks>
	/// Diese Klasse ermöglicht es, für jede Ansicht ein eigenes ViewModel zu erstellen, das spezifische Daten und Logik enthält.
	/// Dabei wird die grundlegende Funktionalität der <see cref="DynamicDataForm.BaseView"/> genutzt, um UI Aktualisierung und Datenvalidierung zu ermöglichen.
	/// </remarks>
	/// </summary>
	public class DynamicDataFormBaseViewModel : ValidatorViewModelBase
	{
		#region Properties
		/// <summary>
		/// Virtual so that each form view model can supply its own title.
		/// </summary>
		public virtual string Title { get; set; }

		/// <summary>
		/// Button text chosen by the view model itself; virtual for the same reason as Title.
		/// </summary>
		public virtual string CustomConfirmButtonText { get; set; }

		/// <summary>
		/// Defaults to Save, so view models that do not set it get a save button.
		/// </summary>
		public ConfirmButtonType ConfirmButtonType { get; set; } = ConfirmButtonType.Save;

		#endregion Properties
	}

}
