/*
 * Groups permission keys for RegieCenter and ZeitErfassung as nested string constants; RegieCenter
 * has a view_ and write_ pair sharing one stem.
 */
namespace Dralelin.Authorization
{
    public static class RemosBerechtigungTokens
    {
        public static class RegieCenter
        {
            public const string ViewRegieCenter = "view_RegieCenter";
            public const string WriteRegieCenter = "write_RegieCenter";
        }
        
        public static class ZeitErfassung
        {
            public const string ViewZeitErfassung = "view_ZeitErfassung";
        }
    }
}
