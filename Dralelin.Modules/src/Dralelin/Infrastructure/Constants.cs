namespace Dralelin.Infrastructure;

/// <summary>
/// Column names of the modules' tables, for keys built from database columns.
/// </summary>
public static class Constants
{
    public static class AnschriftModuleConstants
    {
        public static class Anschrift
        {
            public const string Id = "Anschrift_Id";
            public const string MandantId = "Mandant_Id";
        }
    }
}

/// <summary>
/// Table names of the modules.
/// </summary>
public static class TableNameConstants
{
    public static class VtsTableNames
    {
        public const string Anschrift = "VTS_Anschrift";
    }
}
