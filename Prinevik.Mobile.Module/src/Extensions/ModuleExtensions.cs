/*
 * Registers one app module's views, view models, services and Shell routes with the MAUI builder,
 * chosen by module name and extended by feature tokens. Each case first adds the registrations
 * every configuration of that module gets, then token checks add optional ones. The same builder
 * is returned so startup calls can be chained.
 */
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using CommunityToolkit.Maui;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Features.About;
using Prinevik.Mobile.Module.Features.Einstellungen;
using Prinevik.Mobile.Module.Features.Profil;
using Prinevik.Mobile.Module.Features.Profile;
using Prinevik.Mobile.Module.Services;


namespace Prinevik.Mobile.Module.Extensions
{



	public static class ModuleExtensions
	{
		/// <summary>
		/// Module names are compared exactly and case-sensitively, so "Profil" and "Profile" are
		/// separate modules; a null or unknown name falls to the default case and registers
		/// nothing.
		/// </summary>
		public static MauiAppBuilder ConfigureModuleServices(this MauiAppBuilder builder, ModulConfig modulConfig)
		{
			switch(modulConfig.ModulName)
			{
				case "Profil":
                {
                    // services & Views
                    builder.Services.AddSingleton<ProfilView>();

                    builder.Services.AddTransient<AboutInformationView>();
                    Routing.RegisterRoute("AboutInformationView", typeof(AboutInformationView));

                    // When several profile tokens are present, each adds another IProfilViewModel
                    // registration, and resolving a single IProfilViewModel from Microsoft's
                    // container returns the last one added, in the order AboOnlineProfil,
                    // AboOnlineProfilFremdSystem, MobileStoreProfil.
                    if (modulConfig.FeatureTokens.Contains("AboOnlineProfil"))
                    {
                        // Registrieren des ViewModels für DI
                        builder.Services.AddSingleton<IProfilViewModel, AboOnlineProfilViewModel>();
                        builder.Services.AddSingleton<AccountDeactivationService>();
                    }

                    if (modulConfig.FeatureTokens.Contains("AboOnlineProfilFremdSystem"))
                    {
                        // Registrieren des ViewModels für DI
                        builder.Services.AddSingleton<IProfilViewModel, AboOnlineProfilFremdSystemViewModel>();
                    }

                    if (modulConfig.FeatureTokens.Contains("MobileStoreProfil"))
                    {
                        // Registrieren des ViewModels für DI
                        builder.Services.AddSingleton<IProfilViewModel, MobileStoreProfilViewModel>();
                        builder.Services.AddSingleton<AccountDeactivationService>();
                    }
                    break;
                }
				case "Profile":
                {
                    // services & Views
                    builder.Services.AddSingletonWithShellRoute<ProfileView, ProfileViewModel>("ProfileView");
                    builder.Services.AddTransientWithShellRoute<ProfileDetailsView, ProfileDetailsViewModel> ("ProfileDetailsView");

                    builder.Services.AddTransient<AboutInformationView>();
                    Routing.RegisterRoute("AboutInformationView", typeof(AboutInformationView));
                    
                    // AccountDeactivationService is registered for this module only when this
                    // token is set, so anything that depends on it needs the token in the
                    // configuration.
                    if (modulConfig.FeatureTokens.Contains("DeleteProfile"))
                    {
                        builder.Services.AddSingleton<AccountDeactivationService>();
                    }
                    if (modulConfig.FeatureTokens.Contains("EditProfile"))
                    {
                        builder.Services.AddTransientWithShellRoute<EditProfileView, EditProfileViewModel>("EditProfileView");
                    }
                    break;
                }
				case "Einstellungen":
				{
					builder.Services.AddTransientWithShellRoute<EinstellungenView, EinstellungenViewModel>("EinstellungenView");
					break;
				}
				default:
				{
					break;
				}
			}
			return builder;
		}
	}

}
