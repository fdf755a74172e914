// The phone's stand-in: the app it runs. Built with PhoneApp=true (PhoneHost.csproj), it is MobileAboGARLEVAN.
namespace PhoneHost;

static class PhoneApp
{
    public static MauiApp Create() =>
#if PHONE_APP
        MobileAboGARLEVAN.MauiProgram.CreateMauiApp();
#else
        throw new InvalidOperationException("PhoneHost was built without the app (PhoneApp=false); pass createApp to Phone.StartAsync");
#endif
}
