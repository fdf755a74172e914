using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Abo.Services;

namespace Prinevik.Mobile.Module.Abo.Features.WebView;

public abstract partial class WebViewPage : ContentPage, IRecipient<WebLoginStatusChangedMessage>
{
	private const string querySuffix = "?aboonlineapp=true";

	private static readonly ILog Log = LogManager.GetLog(typeof(WebViewPage));

	private readonly AboOnlineWebLoginManager loginManager;

	protected abstract string page { get; }
	
	public string FullUrl
	{
		// Example: base URL + "abo" gives ".../abo?aboonlineapp=true".
		get => loginManager.Url + page + querySuffix;
	}

	public bool IsLoggedIn { get; set; }
	public bool IsNotLoggedIn { get; set; }

	private bool loaded = false;
	private readonly Queue<Action> navigationQueue = new();

	public WebViewPage()
	{
		InitializeComponent();

		Shell.SetNavBarIsVisible(this, false);

		// The tab toolbar shows only when the subclass supplies no page path.
		this.toolbar.IsVisible = this.page.IsNullOrEmpty();

		BusyIndicator.IsBusy = true;

		WeakReferenceMessenger.Default.Register<WebLoginStatusChangedMessage>(this);

		this.loginManager = Application.Current!.Handler!.MauiContext!.Services.GetService<AboOnlineWebLoginManager>()!;		

		this.SetLoggedInFlag();

		this.BusyIndicator.IsBusy = IsLoggedIn;
	}

	protected override void OnHandlerChanged()
	{
		base.OnHandlerChanged();

		if (this.Handler == null || this.AOWebView.Handler == null)
		{
			return;
		}

		this.Setup();
	}

	protected override void OnAppearing()
	{
		this.SetLoggedInFlag();

		BusyIndicator.IsBusy = false;
		base.OnAppearing();
		if (this.loaded)
		{
			this.AOWebView.Reload();
		}
	}


	private void Setup()
	{
		// Third-party cookies must be accepted on the native Android view, or the embedded site
		// will not see the session cookie.
#if ANDROID
		var androidWebView = this.AOWebView.Handler!.PlatformView as Android.Webkit.WebView;
		Android.Webkit.CookieManager.Instance!.SetAcceptThirdPartyCookies(androidWebView, true);
#endif

		this.AOWebView.Navigated -= this.OnNavigated;
		this.AOWebView.Navigated += this.OnNavigated;
		this.AOWebView.Cookies = new System.Net.CookieContainer();

		// Replays the current status so a page created after login still loads, since only later
		// changes arrive as messages.
		this.Receive(new WebLoginStatusChangedMessage(this.loginManager.Status));
	}

	public void Receive(WebLoginStatusChangedMessage message)
	{
		switch (message.Value)
		{
			case WebLoginStatus.LoggedIn:
				this.FailureMessage.IsVisible = false;

				this.Reload();
				break;
			// Clears both the MAUI container and the Android cookie store, so the next login's
			// cookie is the only one sent.
			case WebLoginStatus.LoggedOut:
				this.ResetCookies();

				AOWebView.IsVisible = false;

				this.loaded = false;
				BusyIndicator.IsBusy = true;
				break;
			case WebLoginStatus.Failed:

				BusyIndicator.IsBusy = false;
				this.FailureMessage.IsVisible = true;
				// Marks the page as loaded so that reappearing reloads it and retries.
				this.loaded = true;
				break;
		}
	}

	/// <summary>
	/// Starts a chain driven by OnNavigated: each completed navigation runs the next queued step.
	/// Navigate to the URL, then add the session cookie and reload, then navigate again, then
	/// reveal the view.
	/// </summary>
	private void Reload()
	{
		this.SetSource();

		this.navigationQueue.Enqueue(this.Load);
	}

	private void Load()
	{
		// With no cookie, nothing further is queued, so the busy indicator stays on and the view
		// stays hidden.
		System.Net.Cookie? cookie = this.loginManager.GetCookie();
		if (cookie != null)
		{
			this.AOWebView.Cookies.Add(this.loginManager.GetCookie()!);

			this.AOWebView.Reload();

			this.navigationQueue.Enqueue(this.SetSource);
			this.navigationQueue.Enqueue(this.OnLoadFinished);
		}
	}

	private void OnLoadFinished()
	{
		this.BusyIndicator.IsBusy = false;

		this.AOWebView.IsVisible = true;

		this.loaded = true;
	}

	private void ResetCookies()
	{
		this.AOWebView.Cookies = new System.Net.CookieContainer();
#if ANDROID
		Android.Webkit.CookieManager.Instance!.RemoveAllCookies(null);
#endif
	}

	private void SetSource()
	{
		this.AOWebView.Source = new UrlWebViewSource
		{
			Url = this.FullUrl
		};
	}

	/// <summary>
	/// Only one queued step runs per navigation; navigations with an empty queue are only logged.
	/// </summary>
	private void OnNavigated(object? sender, WebNavigatedEventArgs e)
	{
		Log.Info("Webview navigated: " + e.Url);
		if (navigationQueue.Count > 0)
		{
			var action = navigationQueue.Dequeue();
			action();

			if (navigationQueue.Count == 0)
			{
				Log.Info("Finished queue");
			}
		}
	}

	private void SetLoggedInFlag()
	{
		_ = Task.Run(async () =>
		{
			var loggedIn = await this.loginManager.IsLoggedIn();
			this.Dispatcher.Dispatch(() =>
			{
				this.IsLoggedIn = loggedIn;
				this.IsNotLoggedIn = !loggedIn;
			});
		});
	}

	private async void OnTicketsTapped(object sender, TappedEventArgs e)
	{
		// Popping first puts the target view directly above the root instead of stacking it on
		// this page.
		await this.Navigation.PopToRootAsync(false);
		await Shell.Current.GoToAsync("AboTicketUebersichtView");
	}

	private async void OnTicketarchivTapped(object sender, TappedEventArgs e)
	{
		await this.Navigation.PopToRootAsync(false);
		await Shell.Current.GoToAsync("TicketArchivUebersichtView");
	}

	private async void OnAnmeldenTapped(object sender, EventArgs e)
	{
		var navigationParameter = new Dictionary<string, object>
		{
			{ "PreviousPage", "VertragsVerkaufWebPage" }
		};

		await Shell.Current.GoToAsync("login", navigationParameter);
	}
}
