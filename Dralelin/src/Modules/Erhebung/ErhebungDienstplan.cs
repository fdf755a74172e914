/*
 * Data holder for one survey duty-plan row with no logic of its own. Auftragsnummer and
 * Lieferkennung are declared non-nullable but initialised with null!, so they stay null until set.
 * Code reading them must not rely on the type annotation alone.
 */
using System;

namespace Dralelin.Modules.Erhebung;

public sealed class ErhebungDienstplan
{
    public int Id { get; set; }
    public int MandantId { get; set; }
    public string Auftragsnummer { get; set; } = null!;
    public int Baustein { get; set; }
    public int Formular { get; set; }
    public int Hbd { get; set; }
    public int Zugnummer { get; set; }
    public DateTime Erhebungsdatum { get; set; }
    public int BahnhofAb { get; set; }
    public int BahnhofAn { get; set; }
    public DateTime Abfahrtszeit { get; set; }
    public DateTime Ankunftszeit { get; set; }
    public int Teilnetz { get; set; }
    public int Wagenklasse { get; set; }
    public string Lieferkennung { get; set; } = null!;
    public int Netzstudie { get; set; }
    public int Erhebungswagen { get; set; }
    public int Platzgruppengroese { get; set; }
    public int Platzgruppenlage { get; set; }
    public int Interviewernummer { get; set; }
    public bool Deleted { get; set; }
    public ErhebungsStatusCode Status { get; set; }
}
