// Stand-in for the package CommunityToolkit.Maui: registers views with their view models and Shell routes.
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;

namespace CommunityToolkit.Maui;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddTransientWithShellRoute<TView, TViewModel>(this IServiceCollection services, string route)
        where TView : Element where TViewModel : class
    {
        Routing.RegisterRoute(route, new ShellRouteFactory<TView, TViewModel>());
        return services.AddTransient<TView>().AddTransient<TViewModel>();
    }

    public static IServiceCollection AddSingletonWithShellRoute<TView, TViewModel>(this IServiceCollection services, string route)
        where TView : Element where TViewModel : class
    {
        Routing.RegisterRoute(route, new ShellRouteFactory<TView, TViewModel>());
        return services.AddSingleton<TView>().AddSingleton<TViewModel>();
    }

    public static IServiceCollection AddTransientPopup<TPopupView, TPopupViewModel>(this IServiceCollection services)
        where TPopupView : Popup where TPopupViewModel : class
    {
        PopupService.PopupTypes[typeof(TPopupViewModel)] = typeof(TPopupView);
        return services.AddTransient<TPopupView>().AddTransient<TPopupViewModel>();
    }

    /// <summary>Shell navigation to the route gets the view from the app's services, its view model as BindingContext.</summary>
    sealed class ShellRouteFactory<TView, TViewModel> : RouteFactory where TView : Element where TViewModel : class
    {
        public override Element GetOrCreate() => GetOrCreate(IPlatformApplication.Current!.Services);

        public override Element GetOrCreate(IServiceProvider services)
        {
            services ??= IPlatformApplication.Current!.Services;
            var view = services.GetRequiredService<TView>();
            view.BindingContext ??= services.GetRequiredService<TViewModel>();
            return view;
        }
    }
}
