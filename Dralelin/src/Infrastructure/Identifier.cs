/*
 * Declares two small wrappers: Identifier carries an id through the IdentityObject base, and
 * Optional holds a reference object that may be null.
 */
using Briraria.Domain;

namespace Dralelin.Infrastructure
{
    public sealed class Identifier<TId> : IdentityObject<TId>
    {
        public Identifier()
        {
        }

        public Identifier(TId id)
            : base()
        {
            this.Id = id;
        }
    }

    public sealed class Optional<T> where T : class
    {
        public T OptionalObject { get; set; }

        public Optional()
        {
        }

        public Optional(T optionalObject)
        {
            OptionalObject = optionalObject;
        }
    }
}
