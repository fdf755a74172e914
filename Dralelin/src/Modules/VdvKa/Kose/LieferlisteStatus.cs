/*
 * Plain data holder that links a Lieferliste Id with a transaction sequence number and two
 * transaction Ids, one for the status and one for the list.
 */
namespace Dralelin.Modules.VdvKa.Kose
{
    public sealed class LieferlisteStatus
    {
        public long TransSequenceNummer { get; set; }
        public int LieferlisteId { get; set; }
        public int StatusTransactionId { get; set; }
        public int LieferlisteTransactionId { get; set; }
    }
}
