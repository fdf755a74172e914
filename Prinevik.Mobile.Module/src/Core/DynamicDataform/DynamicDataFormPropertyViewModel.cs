/*
 * Base view model for the dynamic data form whose Save, Next and SetDefaultValues are virtual
 * hooks that succeed without doing anything until a subclass overrides them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

public partial class DynamicDataFormPropertyViewModel : DynamicDataFormBaseViewModel
{
    [ObservableProperty]
    private bool isTabVisible = true;

    public Domain.DynamicDataFormDefinition DynamicDataFormDefinition { get; set; }
    public bool IgnoreResetingValues { get; set; }

    /// <summary>
    /// The page resets form defaults only when this returns true.
    /// </summary>
    public virtual Task<bool> Save()
    {
        return Task.FromResult(true);
    }

    public virtual Task Next()
    {
        return Task.CompletedTask;
    }

    public virtual Task SetDefaultValues()
    {
        return Task.CompletedTask;
    }
}
