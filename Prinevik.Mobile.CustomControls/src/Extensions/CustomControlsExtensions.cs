using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using SimpleToolkit.SimpleShell;
using SimpleToolkit.Core;
using Prinevik.Mobile.CustomControls.Popups.CustomUpdaterPopup;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using Prinevik.Mobile.CustomControls.Services;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.CustomControls.Extensions;

public static class CustomControlsExtensions
{
    /// <summary>
    /// Registriert optional Custom Controls
    /// </summary>
    public static MauiAppBuilder ConfigureCustomControls(this MauiAppBuilder builder, ModulConfig[] modulConfigs)
    {
        // Names are matched exactly; unknown ones are ignored, and a repeated name repeats its
        // registrations.
        foreach (var modulConfig in modulConfigs)
        {
            switch (modulConfig.ModulName)
            {
                case "TabBar":
                    builder.UseSimpleToolkit().UseSimpleShell();
                    break;
                case "Popups":
                    builder.Services.AddSingleton<IAlertService, AlertService>();
                    
                    builder.Services.AddSingleton<IPopupService, PopupService>();
                    builder.Services.AddTransient<YesNoPopupView>();
                    builder.Services.AddTransient<YesNoPopupViewModel>();
                    Routing.RegisterRoute($"YesNoPopupView", typeof(YesNoPopupView));


                    builder.Services.AddTransientPopup<UpdaterPopupView, UpdaterPopupViewModel>();
                    break;
                case "Entry":
                    // Mapper changes are global: every Entry in the app loses its Android
                    // underline, since the background tint becomes transparent.
                    EntryHandler.Mapper.AppendToMapping("SetUpEntry", (handler, view) =>
                    {
#if ANDROID
                        handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToPlatform());
#endif
                    });
                    break;
                case "DatePicker":
                    // Same global change for every DatePicker.
                    DatePickerHandler.Mapper.AppendToMapping("SetUpDatePicker", (handler, view) =>
                    {
#if ANDROID
                        handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToPlatform());
#endif
                    });
                    break;

            }
        }

        return builder;
    }
}
