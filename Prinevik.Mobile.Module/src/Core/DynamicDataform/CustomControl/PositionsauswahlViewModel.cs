/*
 * Backs a cascading picker for line, direction, boarding stop and, optionally, exit stop. Lines
 * load in the background through a repository taken from the app's service container. Each
 * selection clears the choices below it and reloads their list, so changes flow from line to
 * direction to stop to exit stop through the generated change handlers. Default direction and stop
 * are held until their lists arrive, then applied once. Virtual hooks let subclasses filter the
 * stop lists, and a static validator flags empty selections when IsRequired is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Briraria.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Positionsauswahl.Domain;
using Prinevik.Mobile.Module.Services;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl
{
	public partial class PositionsauswahlViewModel : ValidatorViewModelBase
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(PositionsauswahlViewModel));

		/// <summary>
		/// The CustomValidation attributes resolve to the public static
		/// IsValidationRequiered(object, ValidationContext), so a null selection fails only while
		/// IsRequired is true.
		/// </summary>
		[ObservableProperty, Display(Name = "Linie"), CustomValidation(typeof(PositionsauswahlViewModel), nameof(IsValidationRequiered))]
		private Linie selectedLinie;

		[ObservableProperty, Display(Name = "Richtung"), CustomValidation(typeof(PositionsauswahlViewModel), nameof(IsValidationRequiered))]
		private Richtung selectedRichtung;

		[ObservableProperty, Display(Name = "Haltestelle"), CustomValidation(typeof(PositionsauswahlViewModel), nameof(IsValidationRequiered))]
		private Haltestelle selectedHaltestelle;

		[ObservableProperty, Display(Name = "Austiegshaltestelle"), CustomValidation(typeof(PositionsauswahlViewModel), nameof(IsValidationRequiered))]
		private Haltestelle selectedAusstiegsHaltestelle;

		[ObservableProperty] private bool isLinieEnabled;

		[ObservableProperty] private bool isRichtungEnabled;

		[ObservableProperty] private ObservableCollection<Linie> verfuegbareLinien;

		[ObservableProperty] private ObservableCollection<Richtung> verfuegbareRichtungen;

		[ObservableProperty] private ObservableCollection<Haltestelle> verfuegbareHaltestellen;

		[ObservableProperty] private ObservableCollection<Haltestelle> verfuegbareAusstigesHaltestellen;

		[ObservableProperty] private List<Haltestelle> allVerfuegbareHaltestellen;

		/// <summary>
		/// Only when this is true does choosing a stop build the exit-stop list.
		/// </summary>
		public bool HasAusteiegsHaltestelle { get; set; }

		public bool IsRequired { get; set; } = true;

		/// <summary>
		/// Pending defaults from SetDefaultPosition; each is cleared once its list has arrived,
		/// whether or not it matched.
		/// </summary>
		private Richtung defaultRichtung;
		private Haltestelle defaultHaltestelle;

		private readonly IPositionsauswahlRepository positionsauswahlRepository;


		public PositionsauswahlViewModel() : base()
		{
			// Resolves to null if any link from the first window to its service provider is
			// missing; the loads then produce empty lists or no lists, and nothing throws.
			this.positionsauswahlRepository = Application.Current?.Windows[0]?.Page?.Handler?.MauiContext?.Services.GetService<IPositionsauswahlRepository>();
		}

		public async override Task Init()
		{
			// The repository call runs off the UI thread, while the bound collection is assigned
			// on the main thread; a failed or absent load becomes an empty list.
			var linien = await Task.Run(() =>
			{
				return GetLinien(positionsauswahlRepository) ?? new List<Linie>(0);
			});

			await MainThread.InvokeOnMainThreadAsync(() =>
			{
				VerfuegbareLinien = new ObservableCollection<Linie>(linien);
			});
		}

		public void SetDefaultPosition(Linie defaultLinie, Richtung defaultRichtung, Haltestelle defaultHaltestelle)
		{
			// Defaults must be stored before the line is set: setting it loads the directions,
			// whose handler selects defaultRichtung, which loads the stops, whose handler selects
			// defaultHaltestelle.
			this.defaultRichtung = defaultRichtung;
			this.defaultHaltestelle = defaultHaltestelle;

			this.SelectedLinie = defaultLinie;
		}

		/// <summary>
		/// Modifiziert alle verfügbaren Haltestellen
		/// </summary>
		/// <param name="haltestellen">Verfügbare Haltestellen</param>
		/// <returns>Modifizierte Liste von <see cref="Haltestelle"/></returns>
		public virtual List<Haltestelle> ModifiyAllHaltestellen(List<Haltestelle> haltestellen)
		{
			// The default keeps the list unchanged; the result becomes AllVerfuegbareHaltestellen,
			// the base for both the stop list and the exit-stop list.
			return haltestellen;
		}

		/// <summary>
		/// Ermöglicht es die verfügbaren Haltestellen, vor dem Setzen, anzupassen
		/// </summary>
		/// <param name="value">Verfügbare Haltestellen</param>
		/// <returns>Modifizierte Haltestellenauswahl</returns>
		public virtual IList<Haltestelle> ModifiyVerfuegbareHaltestelle(IList<Haltestelle> value)
		{
			return value;
		}

		/// <summary>
		/// Ermöglicht es die verfügbaren Austiags-Haltestellen, vor dem Setzen, anzupassen
		/// </summary>
		/// <param name="value">Verfügbare Haltestellen</param>
		/// <returns>Modifizierte Haltestellenauswahl</returns>
		public virtual IList<Haltestelle> ModifiyVerfuegbareAustiegsHaltestelle(IList<Haltestelle> value, Haltestelle selectedHaltestelle)
		{
			return value;
		}

		/// <summary>
		/// Prüfung Linien
		/// </summary>
		/// <param name="positionsauswahlRepository">Lokales Repository von <see cref="IPositionsauswahlRepository"/>, das über den DI-Mechanismus gefunden wird</param>
		/// <returns>Liste von <see cref="IList{I}"/>, die verfügbar ist</returns>
		public virtual IList<Linie> GetLinien(IPositionsauswahlRepository positionsauswahlRepository)
		{
			try
			{
				if (positionsauswahlRepository != null)
				{
					return positionsauswahlRepository.GetLinien();
				}
			}
			catch (Exception exception)
			{
				Log.Error("Fehler beim Laden der Linien", exception);
			}

			// Null covers both a missing repository and a logged exception; Init replaces it with
			// an empty list.
			return null;

		}

		partial void OnSelectedLinieChanged(Linie oldValue, Linie newValue)
		{
			// Lines with an Id are compared by Id, so assigning a different instance of the same
			// line keeps the chosen direction and stops. Lines without an Id are compared by
			// instance. Only a real change of line clears the dependent choices.
			if (oldValue?.Id != newValue?.Id || (oldValue?.Id == null && !ReferenceEquals(oldValue, newValue)))
			{
				try
				{
					// Clearing the direction runs its own handler, which also clears the stops.
					SelectedRichtung = null;
					SelectedHaltestelle = null;
					VerfuegbareRichtungen = null; // Setze auf null als Trigger zum Zurücksetzen, da auch hier das gesamte Control aktualisert wird.
					VerfuegbareHaltestellen = null;
					if (newValue != null)
					{
						// Assigning the collection triggers OnVerfuegbareRichtungenChanged, which
						// applies any pending default direction.
						VerfuegbareRichtungen = new ObservableCollection<Richtung>(positionsauswahlRepository?.GetRichtungen(newValue)
							?? new List<Richtung>(0));
					}
				}
				catch (Exception exception)
				{
					Log.Error("Fehler beim Laden der Richtungen", exception);
				}
			}
		}

		// Nicht den Vorschlag folgen und den property-changed-Paramter-Typ asugefüllen, dann gibt es Fehler bei der Generierung der benötigten Parameter
		partial void OnSelectedRichtungChanged(Richtung value)
		{
			try
			{
				SelectedHaltestelle = null;
				VerfuegbareHaltestellen = null;
				if (value != null && SelectedLinie != null)
				{
					// The full stop list is kept apart from the displayed one, because the exit
					// stops are cut from the unfiltered order.
					AllVerfuegbareHaltestellen = ModifiyAllHaltestellen(
						positionsauswahlRepository?.GetHaltestellen(SelectedLinie, value).ToList());
					VerfuegbareHaltestellen = new ObservableCollection<Haltestelle>(ModifiyVerfuegbareHaltestelle(AllVerfuegbareHaltestellen));
				}
			}
			catch (Exception exception)
			{
				Log.Error("Fehler beim Laden der Haltestellen", exception);
			}
		}

		/// <summary>
		/// The Changing hook runs before the new stop is stored, so the code works from value
		/// rather than SelectedHaltestelle.
		/// </summary>
		partial void OnSelectedHaltestelleChanging(Haltestelle value)
		{
			if (HasAusteiegsHaltestelle)
			{
				try
				{
					SelectedAusstiegsHaltestelle = null;
					VerfuegbareAusstigesHaltestellen = null;

					if (value != null && VerfuegbareHaltestellen != null)
					{
						// Matched by Id, so another instance of the same stop is still found.
						int indexVerfuegbareHaltestelle = AllVerfuegbareHaltestellen.FindIndex(h => h.Id == value.Id);
						if (indexVerfuegbareHaltestelle >= 0)
						{
							// Skip keeps the chosen stop and every stop after it: with All = [A,
							// B, C, D] and B chosen, the index is 1 and the list is [B, C, D].
							var newAusstiegsListe = ModifiyVerfuegbareAustiegsHaltestelle(AllVerfuegbareHaltestellen.Skip(indexVerfuegbareHaltestelle).ToList(), selectedHaltestelle: value) ?? new List<Haltestelle>(0);

							VerfuegbareAusstigesHaltestellen = new ObservableCollection<Haltestelle>(newAusstiegsListe);
							// When only one candidate is left, for example when D, the last stop,
							// is chosen, it is selected automatically.
							if (VerfuegbareAusstigesHaltestellen.Count == 1)
							{
								SelectedAusstiegsHaltestelle = VerfuegbareAusstigesHaltestellen.First();
							}
						}
					}
				}
				catch (Exception exception)
				{
					Log.Error("Fehler beim Laden der Austiegshaltestellen", exception);
				}
			}
		}

		partial void OnVerfuegbareRichtungenChanged(ObservableCollection<Richtung> value)
		{
			// A null value, used as the reset trigger, leaves the default pending for the next
			// list.
			if (defaultRichtung != null && value != null)
			{
				// If no direction has the default's Id, the selection becomes null.
				SelectedRichtung = value.FirstOrDefault(r => r.Id == defaultRichtung.Id);
				defaultRichtung = null;
			}
		}

		partial void OnVerfuegbareHaltestellenChanged(ObservableCollection<Haltestelle> value)
		{
			if (defaultHaltestelle != null && value != null)
			{
				// As with directions, if no stop matches the default's Id, the selection ends up
				// null and the default is still consumed.
				SelectedHaltestelle = value.FirstOrDefault(h => h.Id == defaultHaltestelle.Id);
				defaultHaltestelle = null;
			}
		}

		public void ResetValues()
		{
			// If a line was selected, clearing it clears the direction and stop through the
			// handlers; defaults are discarded so they are not applied to a later line.
			SelectedLinie = null;
			defaultRichtung = null;
			defaultHaltestelle = null;
		}

		private ValidationResult IsValidationRequiered(Linie value, ValidationContext context)
		{
			// Flags a missing line when IsRequired is set; any non-null value passes.
			if (value == null && IsRequired)
			{
				return new ValidationResult($"Eingabe erforderlich");
			}

			return null;
		}

		public static ValidationResult IsValidationRequiered(object value, ValidationContext context)
		{
			// IsRequired is read from the view model instance in the context; a non-null value or
			// a missing context passes.
			if (value == null && context is not null && context.ObjectInstance is PositionsauswahlViewModel model)
			{
				if (model.IsRequired)
				{
					return new ValidationResult($"Eingabe erforderlich");
				}
			}

			return null;
		}
	}
}
