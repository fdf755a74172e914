/*
 * HTTP verbs for REST calls; NotDefined is the default value.
 */
namespace Dralelin
{
    public enum RestfullHttpMethod
    {
        NotDefined,

        GET,

        POST,

        DELETE,

        PUT
    }
}
