/*
 * Registers the login module's views, view models and services into the MAUI builder's container,
 * driven by a module config. Each feature token picks a block of registrations. For the online
 * login, the config's LoginType then decides which screens and shell routes exist. The email and
 * SSO variants both use the route "login", but a config carries one LoginType, so only one of them
 * claims it.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Login.Features.AccountLogin;
using Prinevik.Mobile.Module.Login.Features.AutoLogin;
using Prinevik.Mobile.Module.Login.Features.ChangePassword;
using Prinevik.Mobile.Module.Login.Features.OnlineLogin;
using Prinevik.Mobile.Module.Login.Features.Register;
using Prinevik.Mobile.Module.Login.Features.ResetPassword;
using Prinevik.Mobile.Module.Login.Features.SingleSignOn;
using Prinevik.Mobile.Module.Login.Features.SsoLogin;
using Prinevik.Mobile.Module.Login.OnlineLogin.Views;
using Prinevik.Mobile.Module.Login.Services;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Token;
using Prinevik.Services.Background;

namespace Prinevik.Mobile.Module.Login.Extensions;

public static class LoginModuleExtensions
{
    /// <summary>
    /// Returns the same builder so calls can be chained; a token that matches no case, such as
    /// OfflineLogin, adds nothing.
    /// </summary>
    public static MauiAppBuilder ConfigureLoginModule(this MauiAppBuilder builder, ModulConfig modulConfig)
    {
        foreach (var token in modulConfig.FeatureTokens)
        {
            switch (token)
            {
                case LoginModuleToken.Login.Features.OnlineLogin:
                    // If FeatureConfig is not a LoginModuleFeatureConfig, the OnlineLogin token
                    // registers nothing; UserLogin and ChipcardLogin also fall through with no
                    // registrations.
                    if (modulConfig.FeatureConfig is LoginModuleFeatureConfig onlineLoginConfig)
                    {
                        switch (onlineLoginConfig.LoginType)
                        {
                            case Login.Domain.LoginType.EmailLogin:
                                builder.Services.AddTransientWithShellRoute<OnlineEmailLoginView, OnlineEmailLoginViewModel>("login");
                                builder.Services.AddSingleton<IOnlineLoginService, OnlineLoginService>();
                                builder.Services.AddTransientWithShellRoute<AboOnlineRegisterView, AboOnlineRegisterViewModel>("register");
                                builder.Services.AddTransient<AccountRegisterView>();
                                builder.Services.AddTransient<AccountRegisterViewModel>();
                                builder.Services.AddTransientWithShellRoute<ResetPasswordView, ResetPasswordViewModel>("reset");
                                break;

                            case Login.Domain.LoginType.AccountLogin:
                                builder.Services.AddTransient<OnlineAccountLoginView>();
                                builder.Services.AddTransient<OnlineAccountLoginViewModel>();
                                builder.Services.AddSingleton<IOnlineLoginService, OnlineLoginService>();
                                builder.Services.AddSingleton<MobilePasswordPolicy>();
                                // This route name must match the string
                                // OnlineAccountLoginViewModel passes to GoToAsync when a password
                                // change is required.
                                builder.Services.AddTransientWithShellRoute<ChangePasswordView, ChangePasswordViewModel>("ChangePasswordView");
                                break;

                            case Login.Domain.LoginType.SsoLogin:
                                builder.Services.AddSingleton<ITokenService, TokenService>();
                                builder.Services.AddSingleton<MauiClient>();
                                builder.Services.AddSingletonWithShellRoute<SsoLoginView, SsoLoginViewModel>("login");
                                // These factories resolve SsoLoginViewModel from the container
                                // instead of constructing it, so both interfaces get whatever
                                // instance that registration yields; if it is a singleton, all
                                // three share one object.
                                builder.Services.AddSingleton<IBackgroundInitializable>(sp => sp.GetRequiredService<SsoLoginViewModel>());
                                builder.Services.AddSingleton<ISSOTokenService>(sp => sp.GetRequiredService<SsoLoginViewModel>());
                                break;
                        }
                    }

                    break;
                // AutoLogin reads no feature config and adds no shell route, only a transient view
                // and view model.
                case LoginModuleToken.Login.Features.AutoLogin:
                    builder.Services.AddTransient<AutoLoginView>();
                    builder.Services.AddTransient<AutoLoginViewModel>();
                    break;
            }
        }

        return builder;
    }
}
