/*
 * Hosts the app's launcher activity: it passes deep links of the "myapp" scheme to the rest of the
 * app and hides the keyboard when the user touches the screen. A link that starts the app is read
 * in OnCreate. Because of SingleTop, a link for an instance that is already running arrives in
 * OnNewIntent. Both paths publish an AppLinkReceivedMessage through
 * WeakReferenceMessenger.Default.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik;

namespace MobileAboGARLEVAN;

// MainActivity der App
[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
[IntentFilter(new[] { Intent.ActionView },
    Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
    DataSchemes = new[] { "myapp" },
    DataHosts = new[] { "page" },
    DataPathPrefixes = new[] { "/success", "/error", "/cancel" })]
public class MainActivity : MauiAppCompatActivity
{
    // Request code given to RequestPermissions, so the permission result can be matched to this
    // request.
    private const int RequestStorageId = 0;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // Intent-Data beim Starten behandeln
        var intentData = Intent?.Data;
        
        if (intentData is not null)
        {
            // The full URI string, with scheme, host and path such as /success, is sent, and only
            // recipients already registered at this moment receive it.
            WeakReferenceMessenger.Default.Send(new AppLinkReceivedMessage(intentData.ToString()!));
        }

        // Portrait is fixed after base.OnCreate, and AdjustResize shrinks the window when the soft
        // keyboard opens so that inputs stay visible.
        RequestedOrientation = ScreenOrientation.Portrait;
        Window.SetSoftInputMode(SoftInput.AdjustResize);
    }

    private void RequestStoragePermission()
    {
        // If either the read or the write permission is missing, both are requested together; the
        // user's answer comes back later, not from this call.
        if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) != Permission.Granted
            // ReSharper disable once UseNegatedPatternMatching
            || ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) != Permission.Granted)
        {
            ActivityCompat.RequestPermissions(this,
                [Manifest.Permission.WriteExternalStorage, Manifest.Permission.ReadExternalStorage], RequestStorageId);
        }
    }

    protected override void OnNewIntent(Intent intent)
    {
        base.OnNewIntent(intent);
        // Only VIEW intents that carry a data URI are forwarded; any other intent that reaches the
        // running instance is ignored.
        var dataString = intent?.Action;
        var url = intent?.DataString;

        // Überprüfe, ob der Intent-Action gleich "android.intent.action.VIEW" ist
        if (Intent.ActionView == dataString && url is not null)
        {
            //  Send Message that Intent is received.
            WeakReferenceMessenger.Default.Send(new AppLinkReceivedMessage(url));
        }
    }

    public override bool DispatchTouchEvent(MotionEvent? ev)
    {
        // Only a press-down hides the keyboard; move and release events go straight to normal
        // dispatch.
        if (ev?.Action != MotionEventActions.Down) 
            return base.DispatchTouchEvent(ev);

        var currentFocus = CurrentFocus;
        // This runs before the event is dispatched, so the touched view still receives the touch
        // afterwards and can take focus again.
        if (currentFocus is EditText)
        {
            currentFocus.ClearFocus();
            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager) GetSystemService(Android.Content.Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(currentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
        }
        return base.DispatchTouchEvent(ev);
    }
}
