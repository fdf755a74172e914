/*
 * Page for the grouped dynamic data form of the subscription sale, built on the injected
 * `AboVerkaufViewModel`.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Prinevik.Mobile.Module.Core.DynamicDataform;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf;

public sealed partial class AboVerkaufView : DynmicGroupMainPage
{
    public AboVerkaufView(AboVerkaufViewModel viewModel) : base(viewModel)
    {  
    }
}
