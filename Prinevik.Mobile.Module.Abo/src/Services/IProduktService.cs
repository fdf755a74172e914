/*
 * Asynchronously supplies products as an observable collection, ready for UI binding.
 */
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
using System.Collections.ObjectModel;

namespace Prinevik.Mobile.Module.Abo.Services;

public interface IProduktService
{
    Task<ObservableCollection<Produkt>> GetProdukte();
}
