/*
 * Transaction type codes in which most members take implicit values, counting up from the last
 * explicit one. Inserting or moving a member therefore renumbers every implicit member after it,
 * up to the next explicit value. Some members carry a Description that pairs a base transaction
 * name with a usage in parentheses.
 */
using System.ComponentModel;

namespace Dralelin.Modules.VdvKa
{
    public enum TransTransaktionsTyp
    {
        Unspecified,
        TXAA,
        TXABER,
        TXAEA,
        TXAEBER,
        TXAENBER,
        /// <summary>
        /// Explicit 7 leaves 6 without a member, since TXAENBER above is 5.
        /// </summary>
        TXANLN = 7,
        TXASBER,
        TXASKON,
        TXAUSEFS,
        TXBEKOKVP = 12,
        TXBEKODL,
        TXDEABER,
        [Description("TXEBER (In/Out/Buchen WEB)")]
        TXEBER = 16,
        TXGKO,
        TXGWEB,
        TXLKAORGReq,
        TXLPEB,
        TXQBERLN = 22,
        TXQEFS,
        TXRA,
        TXRBER,
        TXSANFSYMK,
        TXSANFA,
        /// <summary>
        /// Out-of-sequence 270; without the explicit 28 on the next line, TXSANFB would become 271
        /// and every later implicit value would shift with it.
        /// </summary>
        TXSANFADefMed = 270,
        TXSANFB = 28,
        TXSANFO,
        TXSANFS,
        TXSAUFA,
        TXSAUFB,
        TXSAUFO,
        TXSAUFS,
        TXSAUFKSYM,
        TXSMITA,
        TXSMITB,
        TXSMITO,
        TXSMITS,
        TXSMITSYMK,
        TXSFREIA,
        TXSFREIB,
        TXSFREIO,
        TXSFREIS,
        TXTRANSABBRUCH,
        /// <summary>
        /// TXSNAWA and TXSNAWB each appear twice, as 46 and 47 here and as the Entsperrung members
        /// at 51 and 52; only the parenthetical in Description separates them.
        /// </summary>
        [Description("TXSNAWA (Sperrung)")]
        TXSNAWA,
        [Description("TXSNAWB (Sperrung)")]
        TXSNAWB,
        TXSLNMREQ,
        TXSLNM,
        TXSLORGRESP,
        [Description("TXSNAWA (Entsperrung)")]
        TXSNAWAEntsperrung,
        [Description("TXSNAWB (Entsperrung)")]
        TXSNAWBEntsperrung,
        TXSLSAMRESP,
        TXTEMPBER,
        TXSLSAMREQ,
        TXVPROD,
        TXSLORGREQ,
        TXUEBERKON,
        [Description("TXEBER (Kontrolle)")]
        TXEBERKontrolle,
        [Description("TXEBER (Entwertung)")]
        TXEBEREntwertung,
        TXAUFTRAG,
        TXANTWORT,
        TXANSCHR,
        TXSANFASYMK,
        TXSAUFKASYM,
        TXSMITASYMK,
        TXSLK,
        TXSFREIK1,
        /// <summary>
        /// TXSAANFK and TXSAANFASYMK both equal 69, so a stored 69 cannot tell them apart and
        /// ToString gives one name for both; TXSFREIK2 continues at 70.
        /// </summary>
        TXSAANFK = 69,
        TXSAANFASYMK = 69,
        TXSFREIK2,
        TXAS,
        TXKK,
        TXSAANFA,
        TXSAANFB,
        TXSAANFSYMK,
        TXSAANFO,
        TXSAANFS,
        TXSFREIMITA,
        TXSFREIMITB,
        TXSFREIMITASYMK,
        TXSFREIMITO,
        TXSFREIMITS,
        TXSFREIMITSYMK,
        TXA,
        TXB,
        /// <summary>
        /// Explicit 87 leaves 86 unassigned after TXB at 85.
        /// </summary>
        TXSLDNM = 87,
        TXASLDNM,
        TXSINF,
        TXBEWEBKVP,
        TXEBERWEBBuchungAufladungBelastung,
        TXKNAWDM,
        TXSINFBERRESP,
        TXLKAORG,
        TXADM,
        TXSINFORGREQ,
        TXSINFBERREQ,
        TXSLKASYMREQ,
        TXSLKSYMREQ,
        TXWBD,
        TXBGN,
        TXAUTH,
        TXEND,
        /// <summary>
        /// Numbering resumes at 108 after TXEND at 103; from here to TXWEBAENDN at 122 every value
        /// is written out.
        /// </summary>
        TXLADKEYREG = 108,
        TXLOEKEYREG = 109,
        TXLESAPPLOG = 110,
        TXLOEAPPLOG = 111,
        TXAGBKUNDE = 112,
        TXLESKUNDE = 113,
        TXLOEKUNDE = 114,
        TXAGBPRIO = 115,
        TXLOEPRIO = 116,
        TXAGBPINPUC = 117,
        TXPPIN = 118,
        TXAENDPIN = 119,
        TXSPIN = 120,
        TXDRUCK = 121,
        TXWEBAENDN = 122,
        /// <summary>
        /// 124 skips 123; the implicit members that follow run from 125 up to TXKNAWB at 147.
        /// </summary>
        TXSBER = 124,
        TXAGBBER,
        TXLOEBER,
        TXWEBPOBPEB,
        TXPEB,
        TXAENDBER,
        TXLESBER,
        TXAGBKEY,
        TXLESKEY,
        TXRAGBBER,
        TXAAUFBER,
        TXRAUFBER,
        TXEAUFBER,
        TXAML,
        TXAMDL,
        TXASAMDL,
        TXAMK,
        TXAFREIBER,
        TXAFREIMITBER,
        TXASAINF,
        TXAINF,
        TXKD,
        TXKNAWA,
        TXKNAWB,
        TXASTBER = 150,
        TXESTBER,
        TXRSTBER,
        TXZERTL,
        TXAMBER,
        TXEMBER,
        TXRMBER,
        TXSNAWLISTREQ,
        TXSNAWLISTRESP,
        [Description("TXTRANSABBRUCH (kein SAM-Zähler zur Schlüsselausgabe verändert)")]
        TXTRANSABBRUCHKeinSam,
        TXSLNMPIREQ,
        TSLNMPIRESPREQ,
        TXKKDEA,
        TXSNAWLISTLIEFERUNGREQ,
        TXSNAWLISTLIEFERUNGRESP,
        TXVPVPM,
        TXVPVKM,
        TXBS = 168,
        TXM,
        TXKKPRODLISTREQ,
        TXKKPRODLISTRESP,
        /// <summary>
        /// Explicit 172 equals what counting from TXBS at 168 already yields, so a member inserted
        /// above it would share 172 with it.
        /// </summary>
        TXSYSINFO = 172,
        TXSNAWLISTSTATUSREQ,
        TXSNAWLISTSTATUSRESP,
        TXVPVTM,
        /// <summary>
        /// Jumps to 252 after TXVPVTM at 175, so TXKNAWTEST becomes 253.
        /// </summary>
        TXLKAORGLIST = 252,
        TXKNAWTEST,
    }
}
