// The phone's stand-in: the platform services MAUI Essentials would take from Android, set through Essentials' own
// internal SetCurrent/SetDefault (the package has no public setter on plain net10.0).
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.Networking;

namespace PhoneHost;

/// <summary>What the phone is: its folders, the app's version, whether it is online.</summary>
public sealed class PhoneOptions
{
    /// <summary>The app's data: AppDataDirectory, CacheDirectory (cache/) and the secure storage file.</summary>
    public string DataFolder { get; set; } = Path.Combine(Path.GetTempPath(), "phone");

    /// <summary>The app's package assets (Resources/Raw) that OpenAppPackageFileAsync reads.</summary>
    public string PackageFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Raw");

    /// <summary>
    /// IAppInfo.Version parses this with System.Version.Parse on every read, so it needs a form
    /// such as "1.0.0" or "2.3"; a value like "1.0-beta" makes that property throw, while
    /// VersionString still returns it unchanged.
    /// </summary>
    public string Version { get; set; } = "1.0.0";
}

/// <summary>
/// One object serves as every Essentials service plus the named font size service; members read the
/// options object on each call, so changing its properties later changes what the app sees.
/// </summary>
sealed class Seams(PhoneOptions options) : IFileSystem, ISecureStorage, IAppInfo, IDeviceInfo, IDeviceDisplay, IConnectivity, IBrowser, ILauncher, Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    /// <summary>
    /// Filled by OpenAsync in call order, so a caller can see which links the app followed.
    /// </summary>
    public readonly List<string> OpenedUrls = new();
    /// <summary>
    /// Starts online; only the NetworkAccess setter changes it.
    /// </summary>
    NetworkAccess networkAccess = NetworkAccess.Internet;

    /// <summary>
    /// Hooks the loop into MAUI's dispatcher and main thread, then installs this object as the
    /// current implementation of each Essentials service.
    /// </summary>
    public void Install(MainLoop loop)
    {
        // Creating cache/ also creates the data folder above it, which the secure storage file is
        // written into later.
        Directory.CreateDirectory(CacheDirectory);
        DispatcherProvider.SetCurrent(loop);
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [() => loop.IsMainThread, (Action<Action>)(action => loop.Post(action))]);
        Set(typeof(FileSystem), "SetCurrent");
        Set(typeof(SecureStorage), "SetDefault");
        Set(typeof(AppInfo), "SetCurrent");
        Set(typeof(DeviceInfo), "SetCurrent");
        Set(typeof(DeviceDisplay), "SetCurrent");
        Set(typeof(Connectivity), "SetCurrent");
        Set(typeof(Browser), "SetDefault");
        Set(typeof(Launcher), "SetDefault");
        // Lets named font sizes resolve through GetNamedSize below.
        DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(this);
    }

    /// <summary>
    /// A setter name the type lacks makes GetMethod return null, and the ! then turns that into a
    /// NullReferenceException at Invoke.
    /// </summary>
    void Set(Type essential, string setter) =>
        essential.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [this]);

    // named font sizes (Device.GetNamedSize): Android's values
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10, NamedSize.Medium => 17, NamedSize.Large => 22, NamedSize.Body or NamedSize.Subtitle => 16,
        NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Title => 24, _ => 14,
    };

    // file system
    public string AppDataDirectory => options.DataFolder;
    /// <summary>
    /// For example, a data folder of /tmp/phone gives /tmp/phone/cache.
    /// </summary>
    public string CacheDirectory => Path.Combine(options.DataFolder, "cache");
    /// <summary>
    /// File.OpenRead runs before the task exists, so a missing file throws from the call itself
    /// rather than faulting the returned task; the caller owns the stream.
    /// </summary>
    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(options.PackageFolder, filename)));
    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(options.PackageFolder, filename)));

    // secure storage: a file in the data folder, so it outlives a restart as on a phone
    string SecureFile => Path.Combine(options.DataFolder, "securestorage.json");

    /// <summary>
    /// Reads the whole file on every call with nothing cached; with no file yet the store is empty.
    /// </summary>
    Dictionary<string, string> Secrets() =>
        File.Exists(SecureFile) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(SecureFile))! : new();

    /// <summary>
    /// Overwrites the whole file with the full dictionary.
    /// </summary>
    void Save(Dictionary<string, string> secrets) => File.WriteAllText(SecureFile, JsonSerializer.Serialize(secrets));

    /// <summary>
    /// A missing key gives null.
    /// </summary>
    public Task<string?> GetAsync(string key) => Task.FromResult(Secrets().GetValueOrDefault(key));

    /// <summary>
    /// Read, change, write back: each call rewrites the file, and the task is already complete when
    /// returned.
    /// </summary>
    public Task SetAsync(string key, string value)
    {
        var secrets = Secrets();
        secrets[key] = value;
        Save(secrets);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The file is rewritten even when the key was absent; the result tells whether it was there.
    /// </summary>
    public bool Remove(string key)
    {
        var secrets = Secrets();
        var removed = secrets.Remove(key);
        Save(secrets);
        return removed;
    }

    /// <summary>
    /// Leaves an empty JSON object in the file rather than deleting it.
    /// </summary>
    public void RemoveAll() => Save(new());

    // app info
    public string PackageName => "com.phonehost.app";
    /// <summary>
    /// Taken from the running Application's assembly; "App" while no Application exists.
    /// </summary>
    public string Name => Application.Current?.GetType().Assembly.GetName().Name ?? "App";
    public string VersionString => options.Version;
    public Version Version => Version.Parse(options.Version);
    public string BuildString => "1";
    /// <summary>
    /// Does nothing.
    /// </summary>
    public void ShowSettingsUI() { }
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;

    // device info: an Android phone
    public string Model => "PhoneHost";
    public string Manufacturer => "PhoneHost";
    /// <summary>
    /// IAppInfo and IDeviceInfo both declare Name, VersionString and Version, so the device's are
    /// explicit and the public ones answer for the app.
    /// </summary>
    string IDeviceInfo.Name => "phone";
    string IDeviceInfo.VersionString => "14";
    Version IDeviceInfo.Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;

    // display
    public bool KeepScreenOn { get; set; }
    /// <summary>
    /// 1080 by 2400 pixels at density 2.75 is about 393 by 873 device-independent units.
    /// </summary>
    public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0);
    /// <summary>
    /// The display never changes, so handlers are dropped.
    /// </summary>
    public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }

    // connectivity
    public NetworkAccess NetworkAccess
    {
        get => networkAccess;
        // Raises ConnectivityChanged on every set, even when the value is unchanged.
        set
        {
            networkAccess = value;
            // ConnectionProfiles is read after the field changes, so the event carries the new
            // profiles.
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(value, ConnectionProfiles));
        }
    }

    /// <summary>
    /// WiFi only with full Internet access; any other value, such as Local, gives no profiles.
    /// </summary>
    public IEnumerable<ConnectionProfile> ConnectionProfiles => networkAccess == NetworkAccess.Internet ? [ConnectionProfile.WiFi] : [];
    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;

    // browser and launcher: the URL is printed and kept
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => OpenAsync(uri);

    /// <summary>
    /// Every call is recorded and reported as a success.
    /// </summary>
    public Task<bool> OpenAsync(Uri uri)
    {
        OpenedUrls.Add(uri.ToString());
        Console.WriteLine("opened " + uri);
        return Task.FromResult(true);
    }

    /// <summary>
    /// The file's path becomes a file URI; a relative path makes the Uri constructor throw.
    /// </summary>
    public Task<bool> OpenAsync(OpenFileRequest request) => OpenAsync(new Uri(request.File!.FullPath));
    /// <summary>
    /// Every URI counts as openable.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}
