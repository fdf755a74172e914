/*
 * Builds a hard-coded product list in memory; GetProdukte has no awaits, so its task completes
 * synchronously.
 */
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
namespace Prinevik.Mobile.Module.Abo.Services
{
    public sealed class ProduktService : IProduktService
    {
        public async Task<ObservableCollection<Produkt>> GetProdukte()
        {
            ObservableCollection<Produkt> Produkte = new ObservableCollection<Produkt>();

            // Adds four identical entries with the same image key, name and price of 49.00.
            for (int i = 0;i < 4; i++)
            {
                Produkte.Add(new Produkt()
                {
                    ImageSource = "deutschlandticketvertrag_icon",
                    ProduktName = "Deutschland-Ticket",
                    Preis = 49.00M
                });
            }
            // Each call returns a new collection, so one caller's changes never reach another.
            return Produkte;
        }
    }
}
