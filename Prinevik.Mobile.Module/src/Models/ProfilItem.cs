using System.Windows.Input;

namespace Prinevik.Mobile.Module.Models
{
	/// <summary>
	/// One row of the profile menu: text, icon and the command run on a tap.
	/// </summary>
	public sealed class ProfilItem
	{
		public string ItemString { get; set; }

		public string IconName { get; set; }

		public ICommand OnClicked { get; set; }
	}
}
