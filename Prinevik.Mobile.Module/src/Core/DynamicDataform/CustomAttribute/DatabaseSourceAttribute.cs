/*
 * Attaches a data source to a member in one of two forms: a DatabaseSource built from database,
 * table, value column, display column and an optional filter, or the name of a property holding a
 * custom source; IsValid always returns true.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public class DatabaseSourceAttribute : ValidationAttribute
    {
        public DatabaseSource? DatabaseSource { get; set; }

        public string? CustomDatabaseSource { get; set; }

        /// <summary>
        /// Only CustomDatabaseSource is set here and DatabaseSource stays null, so which property
        /// is non-null tells the two forms apart.
        /// </summary>
        public DatabaseSourceAttribute(string customDatabaseSorucePropertyName)
        {
            CustomDatabaseSource = customDatabaseSorucePropertyName;
        }

        /// <summary>
        /// Leaves CustomDatabaseSource null.
        /// </summary>
        public DatabaseSourceAttribute(string databaseName, string tableName, string valueColumnName, string displayColumnName, string whereFilter = "")
        {
            DatabaseSource = new DatabaseSource(databaseName, tableName, valueColumnName, displayColumnName, whereFilter);
        }

        public override bool IsValid(object? value)
        {
            return true;
        }
    }
}
