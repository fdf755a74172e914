/*
 * Starts the app behind an updater screen and then decides what replaces it once both the updater
 * and a server version check have finished. The constructor shows the updater view, and OnStart
 * runs the version check and, if that allows it, the background initialization. The updater's
 * finished event and the version check run independently, so `versionCheckInfo` and
 * `versionCheckCompleted` join them: the finished handler waits on the task before reading the
 * result. It then either blocks the user with an outdated notice and store link, or installs the
 * shell and sends users without a stored account to the login route.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prinevik;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Metadata;
using Prinevik.Mobile.Services.Metadata.Domain;
using Prinevik.Mobile.Services.Url;
using Prinevik.Services.Background;

namespace MobileAboGARLEVAN;

public partial class App: Application
{
    private static readonly ILog Log = LogManager.GetLog(typeof(App));

    private VersionCheckInfo? versionCheckInfo;
    /// <summary>
    /// Completed in both the success and the error path of CheckServerApiVersion, so
    /// OnUpdaterFinished can wait on it whether the updater finishes before or after the check.
    /// </summary>
    private readonly TaskCompletionSource<bool> versionCheckCompleted = new TaskCompletionSource<bool>();
    private readonly Prinevik.Mobile.Services.Updater.StartUpdater.StartUpdaterViewModel startUpdaterViewModel;
    private readonly IDataProvider dataProvider;
    private readonly IMetadataService metadataService;
    private readonly IAlertService alertService;
    private readonly IUrlService urlService;
    private readonly BackgroundInitializationService initializationService;

    public App(
        BackgroundInitializationService initializationService,
        Prinevik.Mobile.Services.IMobileUpdater mobileUpdater,
        IAppConfig appConfig,
        Prinevik.Mobile.Services.IDataProvider dataProvider,
        Prinevik.Mobile.Services.Metadata.IMetadataService metadataService,
        Prinevik.Mobile.Services.IAlertService alertService,
        Prinevik.Mobile.Services.Url.IUrlService urlService
        )
    {
        InitializeComponent();

        Assert.NotNull(initializationService, "initializationService");
        Assert.NotNull(mobileUpdater, "mobileUpdater");
        Assert.NotNull(appConfig, "appConfig");
        Assert.NotNull(dataProvider, "dataProvider");
        Assert.NotNull(metadataService, "metadataService");
        Assert.NotNull(alertService, "alertService");
        Assert.NotNull(urlService, "urlService");

        this.initializationService = initializationService;
        this.dataProvider = dataProvider;
        this.metadataService = metadataService;
        this.alertService = alertService;
        this.urlService = urlService;

        UserAppTheme = AppTheme.Light;

        startUpdaterViewModel = new Prinevik.Mobile.Services.Updater.StartUpdater.StartUpdaterViewModel(mobileUpdater, appConfig);
        // The subscription is removed in the finally block of OnUpdaterFinished, so the handler
        // runs once.
        startUpdaterViewModel.UpdaterFinished += OnUpdaterFinished;

        MainPage = new Prinevik.Mobile.Services.Updater.StartUpdater.StartUpdaterView(startUpdaterViewModel);
    }

    protected override async void OnStart()
    {
        base.OnStart();

        // API-Versionsprüfung durchführen (einmalig beim App-Start)
        bool shouldContinue = await CheckServerApiVersion();

        // False only when the check returned a result other than VCR_Valid. In that case the
        // background initialization is skipped, while the updater path still decides the page.
        if (shouldContinue)
        {
            // Nicht-kritische Initialisierung im Hintergrund starten
            await InitializeAppAsync();
        }
    }

    private async Task<bool> CheckServerApiVersion()
    {
        try
        {
            var currentPlatform = DeviceInfo.Platform.ToString();
            // Platforms other than Android and iOS fall back to Unknown.
            var platform = currentPlatform switch
            {
                "Android" => Prinevik.Mobile.Services.Metadata.Domain.Platform.Android,
                "iOS" => Prinevik.Mobile.Services.Metadata.Domain.Platform.IOS,
                _ => Prinevik.Mobile.Services.Metadata.Domain.Platform.Unknown
            };

            // Kept in a field because HandleVersionCheck reads it later, on the updater path.
            versionCheckInfo = await metadataService.CheckVersion(platform);
            versionCheckCompleted.SetResult(true); // Versionscheck abgeschlossen

            // For example, VCR_Outdated yields false here, so InitializeAppAsync is not run.
            return versionCheckInfo.VersionCheckResult == VersionCheckResult.VCR_Valid;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Prüfen der Server-API-Version", ex);
            // Completing here too releases OnUpdaterFinished. `versionCheckInfo` then stays null,
            // which HandleVersionCheck treats like any non-outdated result and shows the main
            // page.
            versionCheckCompleted.SetResult(true); // Fehler auch als abgeschlossen markieren
            // Im Fehlerfall trotzdem fortfahren
            return true;
        }
    }

    protected override void OnResume()
    {
        base.OnResume();

        // Sent on every resume to whatever is registered with the default messenger for this
        // message type.
        WeakReferenceMessenger.Default.Send(new Prinevik.Mobile.Messages.TicketRefreshIfNeededMessage(true));
    }

    private async Task InitializeAppAsync()
    {
        await initializationService.InitializeAsync();
    }

    private async void OnUpdaterFinished(object? sender, EventArgs e)
    {
        try
        {
            // Warten bis Versionscheck abgeschlossen ist
            await versionCheckCompleted.Task;
            // Runs only after the await above, so `versionCheckInfo` already holds the check's
            // result or stays null after a failed check.
            await HandleVersionCheck();
        }
        catch (Exception ex)
        {
            // Fehlerbehandlung: Zeige eine Fehlermeldung an, falls das Setzen der MainPage fehlschlägt.
            await alertService.DisplayPopup("Fehler", "Ein Fehler ist aufgetreten. Bitte starten Sie die App neu.");
            Log.Error("Fehler beim Setzen der MainPage", ex);
        }
        finally
        {
            startUpdaterViewModel.UpdaterFinished -= OnUpdaterFinished; // Event-Handler entfernen, um Doppelaufrufe zu vermeiden.
        }
    }

    private async Task HandleVersionCheck()
    {
        // Only VCR_Outdated stops the user here; any other result, or no result because the check
        // threw, leads to the main page.
        if (versionCheckInfo?.VersionCheckResult == VersionCheckResult.VCR_Outdated)
        {
            await alertService.DisplayPopup("App veraltet", "Die App ist veraltet und kann nicht mehr verwendet werden. Bitte aktualisieren Sie die App.");
            // An empty string is passed when the store link is missing. MainPage is not replaced,
            // so the updater view stays visible.
            await urlService.OpenUrl(versionCheckInfo.AppStoreLink ?? string.Empty);
        }
        else
        {
            await SetMainPage();
        }
    }

    private async Task<bool> ShouldShowSoftwareUpdatePrompt()
    {
        // No stored data means the prompt was never shown. Otherwise the local calendar dates are
        // compared: a prompt stored yesterday gives true, and one stored earlier today gives
        // false.
        var storedData = await dataProvider.GetStoredData<SoftUpdatePromptData>();
        if (storedData == null)
            return true;

        return storedData.LastPromptDate.Date != DateTime.Today;
    }

    private async Task MarkSoftUpdatePromptAsShown()
    {
        // Only the date is stored, with no time of day, so ShouldShowSoftwareUpdatePrompt returns
        // false for the rest of the current day.
        var data = new Prinevik.Mobile.Services.Metadata.Domain.SoftUpdatePromptData
        {
            LastPromptDate = DateTime.Today
        };
        await dataProvider.SetStoredData(data);
    }

    private async Task SetMainPage()
    {
        // The only thing checked is whether a stored Account exists. Its contents are not
        // inspected.
        var tokenData = await dataProvider.GetStoredData<Account>();

        // The shell must be set as MainPage first, because the navigation below goes through
        // Shell.Current.
        MainPage = new AppShell();

        if (tokenData == null)
        {
            // Only reached when no Account is stored. Users with a stored account stay on the
            // shell's default page.
            await Shell.Current.GoToAsync("OptionalerLogin");
        }
    }
}
