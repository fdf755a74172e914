/*
 * Carries one customer's proof document: type, file name, optional time limit and creation date,
 * plus two computed display texts that XML serialization leaves out.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.VertriebsSystem;
using Dralelin.Modules.VertriebsSystem.Abo.Domain.FreigabeSystem;

namespace Dralelin.Abo.Freigabe;

public sealed class FreigabeNachweisOverview
{
    public int MandantId { get; set; }
    public int DokumentId { get; set; }
    public KundeKey KundeKey { get; set; }
    public FreigabeNachweisArt NachweisArt { get; set; }
    public string NachweisDokumentFileName { get; set; }
    public DateTime? BefristungBis { get; set; }
    public DateTime DokumentAnlageDatum { get; set; }
    public string DokumentBeschreibung { get; set; }
    
    /// <summary>
    /// Formats BefristungBis as a short date in the current culture, or the text unbefristet when
    /// no limit is set.
    /// </summary>
    [XmlIgnore]
    public string BefristungBisDisplayText =>
        BefristungBis.HasValue ? BefristungBis.Value.ToShortDateString() : "unbefristet";
    
    /// <summary>
    /// Joins the type name, creation date and file name with dashes to form one combo box entry.
    /// </summary>
    [XmlIgnore]
    public string ComboBoxDisplayText =>
        $"{NachweisArt.Bezeichnung} - von {DokumentAnlageDatum.ToShortDateString()} - {NachweisDokumentFileName}";
}
