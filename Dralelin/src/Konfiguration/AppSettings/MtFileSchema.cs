using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Xml.Serialization;

namespace Dralelin.Konfiguration.AppSettings;

/// <summary>
/// Target for a copy of the file packed into a zip archive under ZipName.
/// </summary>
[Serializable]
public class ZipFileCopy
{
    [XmlAttribute]
    public string Path { get; set; }

    [XmlAttribute]
    public string Password { get; set; }

    [XmlAttribute]
    public string ZipName { get; set; }
}

/// <summary>
/// Definiert eine Datenbank Datei für die Export und Import Funktionalität im DralelinCentral
/// Ein MtFileSchema beinhaltet eine Datei zum Import/Export in/aus eine Datenbank.
/// Eine Datei kann mehrere MtTables beinhalten.
/// </summary>
[Serializable]
[XmlRoot("DbFile")]
public sealed class MtFileSchema
{
    /// <summary>
    /// Backing field for the Beta and BetaValue pair; null means the attribute was missing or not a
    /// boolean.
    /// </summary>
    [XmlIgnore]
    private bool? beta;

    [XmlIgnore]
    private string databaseName;

    [XmlIgnore]
    private string md5;

    /// <summary>
    /// Kept as fields so StartDownload and StopDownload can change them in place.
    /// </summary>
    [XmlIgnore]
    private int activeDownloadCount;

    [XmlIgnore]
    private int countDownloads;

    /// <summary>
    /// Used by XmlSerializer; strings start empty so later code can avoid null checks, and the
    /// 2000-01-01 dates act as a known baseline.
    /// </summary>
    public MtFileSchema()
    {
        Handler = string.Empty;
        Name = string.Empty;
        Request = string.Empty;
        Md5 = string.Empty;
        Dname = string.Empty;
        Format = string.Empty;
        Import = string.Empty;
        FileType = string.Empty;
        Aktiv = false;
        FileDatum = new DateTime(2000, 1, 1);
        RevisionDatum = new DateTime(2000, 1, 1);
        Visible = true;
    }

    /// <summary>
    /// Neither RevisionDatum nor the Tables list is set here, so RevisionDatum is DateTime.MinValue
    /// and Tables stays null.
    /// </summary>
    public MtFileSchema(string name, string request, string handler, string md5, DateTime filedatum)
    {
        Name = name;
        Handler = handler;
        Request = request;
        Md5 = md5;
        FileDatum = filedatum;

        Dname = string.Empty;
        Format = string.Empty;
        Import = string.Empty;
        FileType = string.Empty;
        Aktiv = false;
        Visible = true;
    }

    [XmlAttribute]
    public string Handler { get; set; }

    /// <summary>
    /// Falls back to Name when unset or empty, so setting Dname to empty makes it mirror Name
    /// again.
    /// </summary>
    [XmlAttribute]
    public string Dname
    {
        get
        {
            return string.IsNullOrEmpty(this.databaseName) ? Name : this.databaseName;
        }

        set
        {
            this.databaseName = value;
        }
    }

    [XmlAttribute]
    public string Format { get; set; }

    [XmlAttribute]
    public int MandantId { get; set; }

    /// <summary>
    /// Version dieser Datei, angezeigt in der Download-Logging-Tabelle.
    /// </summary>
    [XmlAttribute]
    public string VersionNumber
    {
        get;
        set;
    }

    /// <summary>
    /// Aus welcher xml-Datei soll die Versionsnummer extrahiert werden, die in der Download-Logging-Tabelle gespeichert wird ?
    /// </summary>
    [XmlAttribute]
    public string ExtractVersionFrom
    {
        get;
        set;
    }

    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public string Request { get; set; }

    [XmlAttribute]
    public string Import { get; set; }

    [XmlAttribute("Type")]
    public string FileType { get; set; }

    /// <summary>
    /// In diese Datei fließen alle möglichen Datenbank Dateien rein.
    /// Nach dem Schritt der Generierung liegt in dieser Datei die zurück lesbare Datenbank Zusammenfassung.
    /// </summary>
    /// <value>
    /// The inputfilename.
    /// </value>
    [XmlAttribute]
    public string Inputfilename
    {
        get;
        set;
    }

    [XmlAttribute]
    public string ExportMode
    {
        get;
        set;
    }

    /// <summary>
    /// Where we should copy the final File after Export to.
    /// If this is set, we ignore ExportMode for the real Export, but only run it for the History Export.
    /// </summary>
    [XmlAttribute]
    public string CopyExportPath
    {
        get;
        set;
    }

    /// <summary>
    /// Soll diese Datei bei Download überwacht werden
    /// </summary>
    [XmlAttribute]
    public bool VersionWatchEnabled
    {
        get;
        set;
    }

    /// <summary>
    /// Verbindungstypen, welche den Download dieser Datei dürfen (Standard: alle).
    /// </summary>
    /// <value>
    /// The type of the allow all with connection.
    /// </value>
    [XmlAttribute]
    public string AllowDownloadWithConnectionType
    {
        get;
        set;
    }

    /// <summary>
    /// Soll die Datei nicht in der FILELIST-Anfrage enthalten sein?
    /// Wird für Dateien verwendet, welche nur von der MobileTicket-Software heruntergeladen werden sollen?
    /// </summary>
    [XmlAttribute]
    public bool HideInFILELISTERequest
    {
        get;
        set;
    }

    /// <summary>
    /// Soll die Datei nicht in der FILELIST-Anfrage enthalten sein, wenn die Software MobileTicket ist?
    /// </summary>
    [XmlAttribute]
    public bool HideInFILELISTERequestForMT
    {
        get;
        set;
    }

    /// <summary>
    /// Is the File mandant specific.
    /// </summary>
    [XmlAttribute]
    public bool IsMandantSpecific
    {
        get;
        set;
    }

    /// <summary>
    /// Is he File user specific.
    /// </summary>
    [XmlAttribute]
    public bool IsUserSpecific
    {
        get;
        set;
    }

    /// <summary>
    /// In which mandant ftp folder this file resides?
    /// </summary>
    [XmlAttribute]
    public string MandantPath
    {
        get;
        set;
    }

    [XmlAttribute]
    public int UserId
    {
        get;
        set;
    }

    [XmlAttribute]
    public string UserPath
    {
        get;
        set;
    }

    [XmlAttribute]
    public bool WriteDeltaVersionToFileName
    {
        get;
        set;
    }

    [XmlAttribute]
    public bool PushNotify
    {
        get;
        set;
    }

    [XmlAttribute]
    public string PushType
    {
        get;
        set;
    }

    [XmlAttribute]
    public bool IsPlatformSpecific
    {
        get;
        set;
    }

    [XmlAttribute]
    public bool IsDefaultPlatform
    {
        get;
        set;
    }

    [XmlAttribute]
    public string ForPlatform
    {
        get;
        set;
    }

    [XmlAttribute]
    public string ForDeviceType
    {
        get;
        set;
    }

    /// <summary>
    /// Read-only view; set it only through the BetaValue attribute.
    /// </summary>
    public bool? Beta
    {
        get
        {
            return beta;
        }
    }

    /// <summary>
    /// Hidden from IntelliSense and exists only for XML; bool? cannot be serialized as an attribute
    /// directly.
    /// </summary>
    [XmlAttribute("Beta")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string BetaValue
    {
        get
        {
            // Gives "True" or "False", and an empty string when beta is null.
            return beta.ToString();
        }
        set
        {
            // Parsing ignores case, so "true" and "TRUE" both work; "yes" or an empty string set
            // beta to null.
            if (bool.TryParse(value, out var result))
            {
                this.beta = result;
            }
            else
            {
                this.beta = null;
            }
        }
    }

    /// <summary>
    /// Soll die Datei in der FILELIST-Anfrage enthalten sein?
    /// </summary>
    [XmlAttribute]
    public bool Aktiv { get; set; }

    /// <summary>
    /// Evtl. für Tests, ob die Datei sichtbar in der Datenbank vorhanden sein soll
    /// </summary>
    [XmlAttribute]
    public bool Visible { get; set; }

    [XmlAttribute]
    public string VersionWatch { get; set; }

    [XmlAttribute("IsolationLevel")]
    public string IsolationLevel { get; set; }

    [XmlElement("Table")]
    public List<MtFileTableSchema> Tables { get; set; }

    [XmlElement]
    public ZipFileCopy ZipFileCopy { get; set; }

    /// <summary>
    /// The members from here on are runtime state and do not come from the XML.
    /// </summary>
    [XmlIgnore]
    public DateTime Update { get; set; }

    [XmlIgnore]
    public DateTime FileDatum { get; set; }

    [XmlIgnore]
    public long Filesize { get; set; }

    [XmlIgnore]
    public bool Geaendert { get; set; }

    [XmlIgnore]
    public bool Generierung { get; set; }

    [XmlIgnore]
    public bool Dynamic { get; set; }

    [XmlIgnore]
    public bool Neu { get; set; }

    /// <summary>
    /// For use at runtime only; it is not written to the XML.
    /// </summary>
    [XmlIgnore]
    public DateTime RevisionDatum { get; set; }

    /// <summary>
    /// Zeigt an, wie viele Downloads gerade laufen.
    /// </summary>
    /// <value>
    /// The active download count.
    /// </value>
    [XmlIgnore]
    public int ActiveDownloadCount
    {
        get
        {
            return activeDownloadCount;
        }
        set
        {
            activeDownloadCount = value;
        }
    }

    /// <summary>
    /// Total number of downloads, since last reset.
    /// </summary>
    /// <value>
    /// The count downloads.
    /// </value>
    [XmlIgnore]
    public int CountDownloads
    {
        get
        {
            return countDownloads;
        }
        set
        {
            countDownloads = value;
        }
    }

    /// <summary>
    /// Zeigt an, dass der Download dieser Datei geblockt ist (Abort übermittelt).
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is download blocked; otherwise, <c>false</c>.
    /// </value>
    [XmlIgnore]
    public bool IsDownloadBlocked { get; set; }

    /// <summary>
    /// Gets or sets the MD5 code.
    /// </summary>
    /// <value>
    /// The MD5 code.
    /// </value>
    [XmlIgnore]
    public string Md5
    {
        // Never returns null; a null value reads back as an empty string.
        get
        {
            return md5 ?? string.Empty;
        }

        set
        {
            this.md5 = value;
        }
    }

    /// <summary>
    /// If this has value, database export should copy every table,
    /// usually form UserId 0, into this file whilst truncating the destination table first.
    /// </summary>
    /// <value>
    /// The id of the user to clone from.
    /// </value>
    [XmlIgnore]
    public int CopyFromUserId { get; set; }

    /// <summary>
    /// Guards the counter updates in StartDownload and StopDownload.
    /// </summary>
    [XmlIgnore]
    private readonly object sync = new object();

    /// <summary>
    /// Shallow for Tables: the copy shares the same list and table objects as this instance.
    /// </summary>
    public MtFileSchema Copy()
    {
        return new MtFileSchema
        {
            Handler = Handler,
            Dname = Dname,
            Format = Format,
            MandantId = MandantId,
            VersionNumber = VersionNumber,
            ExtractVersionFrom = ExtractVersionFrom,
            Name = Name,
            Request = Request,
            Import = Import,
            FileType = FileType,
            Inputfilename = Inputfilename,
            ExportMode = ExportMode,
            VersionWatchEnabled = VersionWatchEnabled,
            AllowDownloadWithConnectionType = AllowDownloadWithConnectionType,
            HideInFILELISTERequest = HideInFILELISTERequest,
            HideInFILELISTERequestForMT = HideInFILELISTERequestForMT,
            IsMandantSpecific = IsMandantSpecific,
            IsUserSpecific = IsUserSpecific,
            MandantPath = MandantPath,
            UserId = UserId,
            UserPath = UserPath,
            WriteDeltaVersionToFileName = WriteDeltaVersionToFileName,
            PushNotify = PushNotify,
            PushType = PushType,
            IsPlatformSpecific = IsPlatformSpecific,
            IsDefaultPlatform = IsDefaultPlatform,
            ForPlatform = ForPlatform,
            ForDeviceType = ForDeviceType,
            BetaValue = BetaValue,
            Aktiv = Aktiv,
            Visible = Visible,
            VersionWatch = VersionWatch,
            Tables = Tables,
            Update = Update,
            FileDatum = FileDatum,
            Filesize = Filesize,
            Geaendert = Geaendert,
            Generierung = Generierung,
            Dynamic = Dynamic,
            Neu = Neu,
            RevisionDatum = RevisionDatum,
            ActiveDownloadCount = ActiveDownloadCount,
            CountDownloads = CountDownloads,
            IsDownloadBlocked = IsDownloadBlocked,
            Md5 = Md5
        };
    }

    /// <summary>
    /// Atomic, so concurrent downloads can each increment the count safely.
    /// </summary>
    public void StartDownload()
    {
        lock (sync)
        {
            Interlocked.Increment(ref activeDownloadCount);
        }
    }

    /// <summary>
    /// The active count stops at zero, so an extra Stop cannot make it negative; the total is still
    /// incremented.
    /// </summary>
    public void StopDownload()
    {
        lock (sync)
        {
            if (activeDownloadCount > 0)
            {
                --activeDownloadCount;
            }

            ++countDownloads;
        }
    }

    public override string ToString()
    {
        // Gives a result such as "Name (Request)  - geändert"; the flag text starts with a space
        // of its own.
        return string.Format(CultureInfo.CurrentCulture, "{0} ({1}) {2}", Dname, Request, Geaendert ? " - geändert" : string.Empty);
    }
}
