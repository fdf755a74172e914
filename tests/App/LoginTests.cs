/*
 * Unit tests of the login module that need no running phone: which routes, views and services
 * ConfigureLoginModule registers for each LoginType, and which passwords the registration form's
 * validation attributes accept. The route test clears the same four routes before and after
 * configuring, since Routing keeps them in a static table.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Login;
using Prinevik.Mobile.Module.Login.Domain;
using Prinevik.Mobile.Module.Login.Extensions;
using Prinevik.Mobile.Module.Login.Features.AccountLogin;
using Prinevik.Mobile.Module.Login.Features.AutoLogin;
using Prinevik.Mobile.Module.Login.Features.ChangePassword;
using Prinevik.Mobile.Module.Login.Features.Register;
using Prinevik.Mobile.Module.Login.Features.ResetPassword;
using Prinevik.Mobile.Module.Login.Features.SsoLogin;
using Prinevik.Mobile.Module.Login.OnlineLogin.Views;
using Xunit;

namespace Tests.App;

public class LoginTests
{
    [Theory]
    [InlineData(LoginType.EmailLogin, new[] { "login", "register", "reset" }, new[] { typeof(OnlineEmailLoginView), typeof(AboOnlineRegisterView), typeof(ResetPasswordView) })]
    [InlineData(LoginType.SsoLogin, new[] { "login" }, new[] { typeof(SsoLoginView) })]
    [InlineData(LoginType.AccountLogin, new[] { "ChangePasswordView" }, new[] { typeof(ChangePasswordView) })]
    public void EachLoginTypeRegistersItsOwnScreensAndRoutesAndAutoLoginAlways(LoginType loginType, string[] routes, Type[] views)
    {
        // Routing's private static route table is read by reflection through its field name
        // s_routes, which ties this test to that field.
        var routeTable = (IDictionary<string, RouteFactory>)typeof(Routing).GetField("s_routes", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        string[] allRoutes = ["login", "register", "reset", "ChangePasswordView"];
        // The table is static and outlives a test, so routes left by an earlier run are removed
        // before configuring.
        foreach (var route in allRoutes) Routing.UnRegisterRoute(route);
        var builder = MauiApp.CreateBuilder();

        builder.ConfigureLoginModule(new ModulConfig
        {
            ModulName = "Login", FeatureTokens = ["OnlineLogin", "AutoLogin"], FeatureConfig = new LoginModuleFeatureConfig { LoginType = loginType },
        });

        // Only the expected routes are registered, and in the order of allRoutes.
        Assert.Equal(routes, allRoutes.Where(routeTable.ContainsKey));
        // Each route factory is generic over its view type, which is read as its first generic
        // argument.
        Assert.Equal(views, routes.Select(route => routeTable[route].GetType().GetGenericArguments()[0]));
        // The account login view is registered as a service only for AccountLogin.
        Assert.Equal(loginType == LoginType.AccountLogin, builder.Services.Any(s => s.ServiceType == typeof(OnlineAccountLoginView)));
        // AutoLogin's view and view model are registered whatever the login type.
        Assert.Contains(builder.Services, s => s.ServiceType == typeof(AutoLoginView));
        Assert.Contains(builder.Services, s => s.ServiceType == typeof(AutoLoginViewModel));
        foreach (var route in allRoutes) Routing.UnRegisterRoute(route);
    }

    [Theory]
    [InlineData("Abcdefg!", true)]
    [InlineData("Abc defg", true)]
    [InlineData("Abcdefgh", false)]
    [InlineData("abcdefg!", false)]
    [InlineData("ABCDEFG!", false)]
    [InlineData("Abcdef!", false)]
    [InlineData("", false)]
    public void TheRegisterFormTakesPasswordsOfEightCharactersWithLowerAndUpperCaseAndASpecialCharacter(string passwort, bool valid)
    {
        // Every ValidationAttribute on Passwort is collected, and a password counts as valid only
        // when all of them pass. "Abcdef!" fails on its seven characters, "Abcdefgh" lacks a
        // special character, and "Abc defg" passes because the space counts as one.
        var rules = typeof(AboOnlineRegisterViewModel).GetProperty(nameof(AboOnlineRegisterViewModel.Passwort))!.GetCustomAttributes<ValidationAttribute>();

        Assert.Equal(valid, rules.All(rule => rule.IsValid(passwort)));
    }
}
