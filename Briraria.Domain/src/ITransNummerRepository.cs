namespace Briraria.Domain
{
    public interface ITransNummerRepository
    {
        int GetNext(string tableName);

        /// <summary>
        /// Unlike GetNext, returns int?; all members are keyed by table name.
        /// </summary>
        int? Get(string tableName);

        void Set(string tableName, int lastTransNummer);
    }
}
