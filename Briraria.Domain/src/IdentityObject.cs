namespace Briraria.Domain
{
    /// <summary>
    /// Base of objects identified by an id of type TId.
    /// </summary>
    public abstract class IdentityObject<TId> : IIdentifyable<TId>
    {
        public TId Id { get; set; }
    }
}
