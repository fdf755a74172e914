/*
 * Plain data record for one survey entry with no behaviour. It holds an integer Id, order and
 * client strings, a train number and the survey date, departure and arrival stations with their
 * times, network, class and seat-group values, an interviewer number and an ErhebungStatus. Every
 * member is a settable auto-property, so the caller sets all of them.
 */
namespace Dralelin.Modules.Erhebung
{
    using System;

    public sealed class Erhebung
    {
        public int Id { get; set; }

        public string Auftragsnummer { get; set; }

        public int Baustein { get; set; }

        public int Formular { get; set; }

        public string Mandant { get; set; }

        public int Hbd { get; set; }

        public int Zugnummer { get; set; }

        public DateTime Erhebungsdatum { get; set; }

        public int BahnhofAb { get; set; }

        public int BahnhofAn { get; set; }

        public DateTime Abfahrtszeit { get; set; }

        public DateTime Ankunftszeit { get; set; }

        public int Teilnetz { get; set; }

        public int Wagenklasse { get; set; }

        public string Lieferkennung { get; set; }

        public int Netzstudie { get; set; }

        public int Erhebungswagen { get; set; }

        public int Platzgruppengroese { get; set; }

        public int Platzgruppenlage { get; set; }

        public int Interviewernummer { get; set; }

        public ErhebungStatus Status { get; set; }
    }
}
