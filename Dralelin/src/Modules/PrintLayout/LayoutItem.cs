using System;

namespace Dralelin.Modules.PrintLayout;
/// <summary>
/// Drucklayout Item Setup
/// Jedes Druckteil eines Drucklayouts wird in einem LayoutItem abgelegt.
/// Die Anzahl der LayoutItems ist i.d.R. nicht größer wie 10-15 
/// Gefüllt auf dem Testmandant mit den über den Designer angelegten Layoutelementen.
/// Auf den laufenden Terminals wird ein Drucklayout entsprechend der hier gespeicherten Einstellungen zusammengesetzt.
/// </summary>
public sealed class LayoutItem : DbEntity<int>, System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>Sortierung</summary>
    private int sort = 0;
    /// <summary>Typ</summary>
    private LayoutItemType typ;
    /// <summary>Xachse</summary>
    private int posX = 0;
    /// <summary>Yachse</summary>
    private int posY = 0;
    /// <summary>Schriftname</summary>
    private string fontname = string.Empty;
    /// <summary>Schriftarte</summary>
    private float fontSize = 0;
    /// <summary>Schriftdarstellung</summary>
    private string fontStyle = string.Empty;
    /// <summary>Ausrichtung</summary>
    private string align = string.Empty;
    /// <summary>Textwert</summary>
    private string textValue = string.Empty;
    /// <summary>Id des Bitmap</summary>
    private int? bitmapId = null;

    /// <inheritdoc/>
    public override int GetId() => LayoutItemId;
    /// <inheritdoc/>
    public override void SetId(int id) => LayoutItemId = id;

    /// <summary>Selektiert</summary>
    public bool Selected { get; set; }

    /// <summary>Id</summary>
    public int LayoutItemId { get; set; }
    /// <summary>LayoutId</summary>
    public int LayoutId { get; set; }
    /// <summary>Sortierung</summary>
    public int Sort
    {
        get => sort;
        set
        {
            if (sort != value)
            {
                sort = value;
                OnPropertyChanged("Sort");
            }
        }
    }
    /// <summary>Typ des LayoutItems</summary>
    public LayoutItemType Typ
    {
        get => typ;
        set
        {
            if (typ != value)
            {
                typ = value;
                // Notifies DisplayTyp rather than Typ, because the display text is derived from
                // Typ; DisplayFont also depends on Typ but is not raised here.
                OnPropertyChanged("DisplayTyp");
            }
        }
    }
    /// <summary>X-Achse</summary>
    public int PosX
    {
        get => posX;
        set
        {
            if (posX != value)
            {
                posX = value;
                OnPropertyChanged("PosX");
            }
        }
    }
    /// <summary>Y-Achse</summary>
    public int PosY
    {
        get => posY;
        set
        {
            if (posY != value)
            {
                posY = value;
                OnPropertyChanged("PosY");
            }
        }
    }
    /// <summary>Breite - hier wird das Maximum erfasst, der Rest wird automatisch errechnet.</summary>
    public int Width { get; set; }
    /// <summary>Schriftname</summary>
    public string Fontname
    {
        get => fontname;
        set
        {
            // Ordinal comparison means a change of case alone still counts as a change and marks
            // the item for update.
            if (!string.Equals(fontname, value, StringComparison.Ordinal))
            {
                fontname = value;
                // Fontname, Fontsize and Fontstyle all raise DisplayFont, the combined
                // "name,size,style" string, instead of their own names.
                OnPropertyChanged("DisplayFont");
            }
        }
    }
    /// <summary>Schriftgröße</summary>
    public float Fontsize
    {
        get => fontSize;
        set
        {
            if (fontSize != value)
            {
                fontSize = value;
                OnPropertyChanged("DisplayFont");
            }
        }
    }
    /// <summary>Schriftstyle - Regular, Bold</summary>
    public string Fontstyle
    {
        get => fontStyle;
        set
        {
            if (!string.Equals(fontStyle, value, StringComparison.Ordinal))
            {
                fontStyle = value;
                OnPropertyChanged("DisplayFont");
            }
        }
    }
    /// <summary>Ausrichtung - Left, Justify</summary>
    public string Align
    {
        get => align;
        set
        {
            if (!string.Equals(align, value, StringComparison.Ordinal))
            {
                align = value;
                OnPropertyChanged("Align");
            }
        }
    }
    /// <summary>Textwert - Inhalt des Layout-Items im Modus Static. Bei Variable die Variable aus dem PrintController. </summary>
    public string Textvalue
    {
        get => textValue;
        set
        {
            if (!string.Equals(textValue, value, StringComparison.Ordinal))
            {
                textValue = value;
                OnPropertyChanged("Textvalue");
            }
        }
    }
    /// <summary>Id des Bitmaps</summary>
    public int? BitmapId
    {
        get => bitmapId;
        set
        {
            // Setting the id always drops the locally loaded image, even when the id is unchanged,
            // so the bytes must be reloaded. No change event is raised and the item is not marked
            // for update.
            bitmapId = value;
            BitmapData = null;
        }
    }
    /// <summary>Anzeige für den Typ</summary>
    public string DisplayTyp
    {
        get
        {
            return Typ switch
            {
                LayoutItemType.Static => "Static",
                LayoutItemType.Variable => "Variable",
                LayoutItemType.Bitmap => "Bitmap",
                _ => "???",
            };
        }
    }
    /// <summary>Anzeigewert des Fonts</summary>
    public string DisplayFont
    {
        get
        {
            // Bitmap items carry no font, so they show an empty string; an unknown type does too.
            if (Typ == LayoutItemType.Static || Typ == LayoutItemType.Variable)
                return $"{Fontname},{Fontsize},{Fontstyle}";
            return string.Empty;
        }
    }
    /// <summary>Anzeigewert TextValue</summary>
    public string Text => Textvalue;

    /// <summary>Lokal geladenes Bitmap</summary>
    public byte[] BitmapData { get; set; } = null;

    /// <summary>
    /// Property Changed
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public LayoutItem()
    {
        // A new item starts marked as ignored, so OnPropertyChanged does not switch it to update
        // while it is filled.
        SetForIgnore();
    }

    /// <summary>
    /// LayoutItem ins Ziel kopieren
    /// </summary>
    /// <param name="item">LayoutItem Ziel</param>
    public void CopyTo(LayoutItem item)
    {
        if (item == null)
            return;
        // Marks the target ignored first, so the setters below do not turn it into an update.
        // DbOperation is then overwritten with the source state.
        item.SetForIgnore();
        item.Selected = Selected;
        item.LayoutItemId = LayoutItemId;
        item.LayoutId = LayoutId;
        item.Sort = Sort;
        item.Typ = Typ;
        item.PosX = PosX;
        item.PosY = PosY;
        item.Width = Width;
        item.Fontname = Fontname;
        item.Fontsize = fontSize;
        item.Fontstyle = Fontstyle;
        item.Align = Align;
        item.Textvalue = Textvalue;
        // Must come before BitmapData is copied, because the BitmapId setter clears BitmapData.
        item.BitmapId = BitmapId;
        // Assigned after every setter, so the target ends with the source state and not one caused
        // by the copying.
        item.DbOperation = DbOperation;
        RV.CopyTo(item.RV, 0);
        if (BitmapData != null)
        {
            // Deep copy, so editing one item's image bytes never changes the other's.
            item.BitmapData = new byte[BitmapData.Length];
            BitmapData.CopyTo(item.BitmapData, 0);
        }
        else
        {
            item.BitmapData = null;
        }
    }

    /// <summary>
    /// Property Changed
    /// </summary>
    /// <param name="propertyName">Name der Property als string</param>
    private void OnPropertyChanged(string propertyName)
    {
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Property Changed
    /// </summary>
    /// <param name="args">event Args</param>
    private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
    {
        // Only an unchanged item is promoted to update; ignored, new or deleted items keep their
        // state.
        if (DbOperation == Dralelin.Infrastructure.Database.DmlAction.Select)
            SetForUpdate();
        PropertyChanged?.Invoke(this, args);
    }
}
