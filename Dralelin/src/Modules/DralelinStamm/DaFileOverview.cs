using System;
using System.ComponentModel;

using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// List row for a file revision that carries no content bytes. Only Aktiv raises PropertyChanged,
/// so changes to the other properties are not reported to bound views.
/// </summary>
public sealed class DaFileOverview : DbEntity, INotifyPropertyChanged
{
    /// <summary>
    /// Gibt die Mandantenummer an, zu welcher das <see cref="DaFile"/> gehört.<br/>
    /// Wird immer auf die Mandanten-Id des eingeloggten Benutzers gesetzt.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public int MandantId { get; set; }

    /// <summary>
    /// Die File-Id.<br/>
    /// Die File-Id ist nur zu der jeweiligen Mandanten-Id eineindeutig und kann nicht als alleiniger Primary-Key verwendet werden.<br/>
    /// Wird immer auf die erste freie File-Id zu der aktuellen Mandanten-Id gesetzt.
    /// </summary>
    public int FileId { get; set; }

    /// <summary>
    /// Die Revisionsnummer.<br/> 
    /// Wird immer auf die nächste freie Revisionsnummer zu der jeweiligen File-Id gesetzt.
    /// </summary>
    public int Revision { get; set; }

    /// <summary>
    /// Das Gültigkeitsdatum wird zurzeit nicht von Dralelin verwendet.
    /// </summary>
    public DateTime GueltigAb { get; set; }

    /// <summary>
    /// Das Gültigkeitsdatum wird zurzeit nicht von Dralelin verwendet.
    /// </summary>
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Die Id des Druck Dokuments, also die Artikel-Id besser gesagt.
    /// </summary>
    public int DokumentId { get; set; }

    /// <summary>
    /// Gibt das Datum an wann das Datei erstellt wurde<br/>
    /// Wird immer auf DateTime Werte gesetzt
    /// </summary>
    public DateTime AnlageDatum { get; set; }

    /// <summary>
    /// Gibt an woher die Datei kommt.<br/>
    /// Aktuell ist nur SourceManuell implementiert.<br/>
    /// Wird immer auf SourceManuell gesetzt wenn sie vom Benutzer konfiguriert wird.<br/>
    /// Ansonsten wird diese Property auf dem Source-Wert gesetzt, welcher zur entsprechenden Modul Extension passt.<br/>.
    /// Siehe <see cref="DaFileSource"/> für mögliche Werte.<br/>
    /// </summary>
    public string Source { get; set; }

    /// <summary>
    /// Gibt Barcode an, welcher nachtraeglich vom Benutzer vergeben werden kann um eine Datei zu indentifizieren.
    /// </summary>
    public string Barcode { get; set; }

    /// <summary>
    /// Gibt den Dateinamen an.<br/>
    /// Der Dateiname wird immer vom Benutzer vorgegeben.<br/>
    /// Der Dateiname ist inklusive der Dateierweiterung.
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Gibt die Dateierweiterung separiert an.
    /// </summary>
    public string FileExtension { get; set; }

    /// <summary>
    /// Gibt die Art der Datei an<br/>
    /// Derzeit ist nur der Wert 'File' implementiert.<br/>
    /// Könnte in zukunft für das Rendering verwendet werden,<br/>
    /// um zu bestimmen wie das Label gedruckt wird z.B. durch SLD.
    /// </summary>
    public string FileType { get; set; }

    private bool aktiv;

    public bool Aktiv
    {
        get => this.aktiv;
        set
        {
            // The event is raised only on a real change. Assigning the current value again raises
            // nothing, which also keeps two-way bindings from echoing the update back.
            if (this.aktiv != value)
            {
                this.aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Wraps the property name in event args for the overload below.
    /// </summary>
    private void OnPropertyChanged(string propertyName)
    {
        OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    void OnPropertyChanged(PropertyChangedEventArgs args)
    {
        // The null-conditional reads the handler once, so an unsubscribe happening between the
        // check and the call cannot cause a NullReferenceException. With no subscribers, nothing
        // happens.
        this.PropertyChanged?.Invoke(this, args);
    }
}
