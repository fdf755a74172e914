/*
 * A setting entry: BaseOptionsViewModel filters implementations by the three flags and runs
 * ExecuteActionAsync when one is clicked.
 */
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Services
{
	public interface ISettingOption
	{
		string Title { get; }
		
		string Icon { get; }
		
		bool IsAvailable { get; }

		bool IsLoginRequired { get; }
		
		bool IsAccountVerificationRequired { get; }

		Task ExecuteActionAsync();
	}
}
