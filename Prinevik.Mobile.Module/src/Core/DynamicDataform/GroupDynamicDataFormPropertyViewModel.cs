using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

/// <summary>
/// View model of a form split into tabs: one DynamicGroupItem per step, in the order added. The
/// tab view saves all steps together after the last one.
/// </summary>
public class GroupDynamicDataFormPropertyViewModel : DynamicDataFormPropertyViewModel
{
    public ObservableCollection<DynamicGroupItem> DynamicGroupItems { get; } = new();

    /// <summary>
    /// Runs after a successful save, once the tabs are reset and the first one is selected.
    /// </summary>
    public virtual Task OnCompleted()
    {
        return Task.CompletedTask;
    }
}
