/*
 * Android application class that builds the MAUI app through MauiProgram.CreateMauiApp, with the
 * handle constructor the runtime needs.
 */
using Android.App;
using Android.Runtime;
using Microsoft.Maui.Hosting;

namespace MobileAboGARLEVAN;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(nint handle, JniHandleOwnership ownership) : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp()
    {
        return MauiProgram.CreateMauiApp();
    }
}
