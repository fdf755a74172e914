/*
 * Provides two navigation commands generated by RelayCommand. Both first leave the current page
 * with "..". The login command then moves on to the "login" route. Navigation errors are logged,
 * not thrown, so a failed navigation leaves the user where they are.
 */
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;

namespace MobileAboGARLEVAN;

public partial class OptionalerLoginViewModel : ValidatorViewModelBase
{
    private static readonly ILog Log = LogManager.GetLog(typeof(OptionalerLoginViewModel));

    [RelayCommand]
    public async Task AnmeldenTapped()
    {
        try
        {
            await Shell.Current.GoToAsync("..");
            await Shell.Current.GoToAsync("login");
        }
        catch (Exception e)
        {
            Log.Error(e, e.Message);
        }
    }

    [RelayCommand]
    public async Task FortfahrenTapped()
    {
        try
        {
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception e)
        {
            Log.Error(e, e.Message);
        }
    }
}
