/*
 * Describes one Tagesabrechnung row: personnel and device strings, cash amounts, Unbar amounts by
 * kind, amounts to hand in for CHF, USD and GBP, and counts of several receipt kinds.
 */
namespace Dralelin.Modules.Reporting;

public sealed class TagesabrechnungZeile
{
    public string PersonalNummer { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public string GeraeteNummer { get; set; }
    /// <summary>
    /// These three totals are non-nullable and default to 0, while every later amount and count is
    /// nullable, so null can mean not set.
    /// </summary>
    public decimal BarumsatzGesamt { get; set; }
    public decimal BereinigterBarumsatz { get; set; }
    public decimal BarumsatzEuro { get; set; }
    public decimal? BarumsatzFremdwaehrung { get; set; }
    public decimal? UnbarusatzKaertle { get; set; }
    public decimal? UnbarusatzFlotte { get; set; }
    public decimal? UnbarusatzVoucher { get; set; }
    public decimal? UnbarusatzEC { get; set; }
    public decimal? Retourgeld { get; set; }
    public decimal? Barstorno { get; set; }
    public decimal? AbzugebenChf { get; set; }
    public decimal? AbzugebenUsd { get; set; }
    public decimal? AbzugebenGbp { get; set; }
    public int? AnzahlStornoBelege { get; set; }
    public int? AnzahlUnkorrekteBelege { get; set; }
    public int? AnzahlVorlageJahreskarteSaisonkarte { get; set; }
    public int? AnzahlECBelege { get; set; }
    public int? AnzahlVoucherBelege { get; set; }
}
