/*
 * Two permission keys, "use_tes" and "create_tesUser", held as compile-time string constants.
 */
namespace Dralelin.Authorization
{
    public static class ElvinexBerechtigungTokens
    {
        public const string TesAllowed = "use_tes";
        public const string CreateTesUser = "create_tesUser";
    }
}
