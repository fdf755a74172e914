namespace Briraria.Domain
{
    public interface ISoftDeletable
    {
        /// <summary>
        /// Read-write flag; the interface requires nothing else of implementers.
        /// </summary>
        bool IsDeleted { get; set; }
    }
}
