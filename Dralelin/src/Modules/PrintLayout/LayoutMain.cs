using Dralelin.Infrastructure.DataObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Container für ein Layout
/// </summary>
public sealed class LayoutMain : DbEntity<int>, INotifyPropertyChanged {
    private string name = string.Empty;
    private int umgebungId;
    private int mandantId;
    private int height;
    private int width;
    private LayoutOrientation orientation;

    /// <summary>
    /// Erstellt eine neue Instanz von <see cref="LayoutMain"/>.
    /// </summary>
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    public LayoutMain() {
        Items = new ObservableCollection<LayoutItem>();
        DeletedItems = new List<LayoutItem>();

        // Runs after the collections are created and marks a new instance so it is not taken as
        // changed by the first property sets.
        SetForIgnore();
    }

    /// <inheritdoc cref="DbEntity{TId}.GetId"/>
    public override int GetId() {
        return LayoutId;
    }

    /// <inheritdoc cref="DbEntity{TId}.SetId"/>
    public override void SetId(int id) {
        LayoutId = id;
    }

    /// <summary>
    /// Layout ID
    /// </summary>
    public int LayoutId { get; set; }

    /// <summary>
    /// Mandant ID
    /// </summary>
    public int MandantId {
        get => mandantId;
        set {
            if (mandantId != value) {
                mandantId = value;

                // Only the display name is announced, not MandantId, so bindings to the ID itself
                // are not refreshed by this setter.
                OnPropertyChanged(nameof(DisplayMandant));
            }
        }
    }

    /// <summary>
    /// Umgebung ID
    /// </summary>
    public int UmgebungId {
        get => umgebungId;
        set {
            if (umgebungId != value) {
                umgebungId = value;

                // Only the display name is announced, not UmgebungId itself.
                OnPropertyChanged(nameof(DisplayUmgebung));
            }
        }
    }

    /// <summary>
    /// Anzeigename des Mandanten
    /// </summary>
    public string DisplayMandant { get; set; }

    /// <summary>
    /// Anzeigename der Umgebung
    /// </summary>
    public string DisplayUmgebung { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string Name {
        get => name;
        set {
            // Throws if the backing field is null; it starts as an empty string and must never be
            // set to null.
            if (!name.Equals(value, StringComparison.Ordinal)) {
                name = value;

                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Breite
    /// </summary>
    public int Width {
        get => width;
        set {
            if (width != value) {
                width = value;

                // Width feeds the combined "WxH" text, so the change is announced as DisplaySize,
                // for example 800 and 600 show as "800x600".
                OnPropertyChanged(nameof(DisplaySize));
            }
        }
    }

    /// <summary>
    /// Höhe
    /// </summary>
    public int Height {
        get => height;
        set {
            if (height != value) {
                height = value;

                OnPropertyChanged(nameof(DisplaySize));
            }
        }
    }

    /// <summary>
    /// Ausrichtung
    /// </summary>
    public LayoutOrientation Orientation {
        get => orientation;
        set {
            if (orientation != value) {
                orientation = value;

                // Orientation is announced through its display text; a value outside the three
                // known cases shows as "???".
                OnPropertyChanged(nameof(DisplayOrientation));
            }
        }
    }

    public string DisplaySize => $"{Width}x{Height}";

    public string DisplayOrientation =>
        Orientation switch {
            LayoutOrientation.Vertical => "Vertical",
            LayoutOrientation.Horizontal => "Horizontal",
            LayoutOrientation.HorizontalUpsideDowwn => "Horizontal gedreht",
            _ => "???"
        };

    /// <summary>
    /// Layout-Elemente
    /// </summary>
    public ObservableCollection<LayoutItem> Items { get; set; }

    /// <summary>
    /// Liste der gelöschten Elemente
    /// </summary>
    public List<LayoutItem> DeletedItems { get; }

    /// <inheritdoc cref="INotifyPropertyChanged.PropertyChanged"/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Kopiert die Daten aus dem aktuellen Objekt in das angegebene <see cref="LayoutMain"/>-Objekt.
    /// <para>
    ///   Bei den Verweisen, wie den Auflistungen wird eine Flachkopie erstellt.
    /// </para>
    /// </summary>
    /// <param name="layout">Zielobjekt der Kopie.</param>
    /// <param name="copyItems">Wenn <see langword="false"/>, dann wird die Auflistung der Elemente nicht beachtet.</param>
    public void CopyTo(LayoutMain layout, bool copyItems = true) {
        // Marks the target as ignored first so that the setters below do not switch it to an
        // update; DbOperation is then copied explicitly.
        layout.SetForIgnore();

        layout.LayoutId = LayoutId;
        layout.MandantId = MandantId;
        layout.UmgebungId = UmgebungId;
        layout.DisplayMandant = DisplayMandant;
        layout.DisplayUmgebung = DisplayUmgebung;
        layout.Name = Name;
        layout.Width = Width;
        layout.Height = Height;
        layout.Orientation = Orientation;
        layout.DbOperation = DbOperation;
        // Copies the row version into the existing target array, so the target's RV must be at
        // least as long as the source's.
        Array.Copy(RV, layout.RV, RV.Length);

        // The target's items are always cleared, so with copyItems false the target ends up with
        // no items, not with its old ones.
        layout.Items.Clear();

        if (copyItems) {
            foreach (var item in Items) {
                // Each item is copied into a new instance, so the target never shares LayoutItem
                // objects with the source, while DeletedItems is not copied at all.
                var itemClone = new LayoutItem();
                item.CopyTo(itemClone);
                layout.Items.Add(itemClone);
            }
        }
    }

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null) {
        OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    private void OnPropertyChanged(PropertyChangedEventArgs args) {
        // The first change to an entity loaded from the database marks it for update; new, ignored
        // or already updated entities keep their state.
        if (DbOperation == Dralelin.Infrastructure.Database.DmlAction.Select) {
            SetForUpdate();
        }

        PropertyChanged?.Invoke(this, args);
    }
}
