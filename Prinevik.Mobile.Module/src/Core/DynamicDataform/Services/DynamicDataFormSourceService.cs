/*
 * Supplies choice lists for form properties marked with DatabaseSourceAttribute by querying the
 * local database file named in the attribute. One DatabaseRepository is kept open and reused while
 * lookups target the same file, and it is replaced when the path changes. The terminal path
 * service is resolved once, in the constructor, from the current main page's MAUI services, so the
 * service must be created after that page has a handler, or the lookup assertion fails. Dispose
 * closes the repository.
 */
using System.Collections;
using System.Reflection;
using Briraria.Diagnostics;
using Briraria;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using Microsoft.Extensions.DependencyInjection;
using System.Data;
using Prinevik.Mobile.Module.Model;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.Services;

public sealed class DynamicDataFormSourceService
{
    private DatabaseRepository databaseRepository;
    private DynamicDataFormBaseViewModel dynamicDataFormBaseViewModel;
    private readonly ITerminalPaths terminalPaths;

    public DynamicDataFormSourceService()
    {
        terminalPaths = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<ITerminalPaths>();
    }

    public void Init(DynamicDataFormBaseViewModel dynamicDataFormBaseViewModel)
    {
        this.dynamicDataFormBaseViewModel = dynamicDataFormBaseViewModel;
    }

    /// <summary>
    /// Returns null, not an empty list, when the property has no DatabaseSourceAttribute or the
    /// attribute carries no source; an empty list means the query ran and returned no rows.
    /// </summary>
    public IList GetItemSource(PropertyInfo propertyInfo)
    {
        var customAttribute = propertyInfo.GetCustomAttribute<DatabaseSourceAttribute>();
        var databaseSource = customAttribute?.DatabaseSource;

        if (databaseSource is not null)
        {
            return GetItemsFromDatabase(databaseSource);
        }

        return null;
    }

    private List<KeyValuePair<string, string>> GetItemsFromDatabase(DatabaseSource databaseSource)
    {
        Assert.NotNull(terminalPaths);

        // Example: two lookups against database X share one repository; a following lookup against
        // Y disposes that repository and opens Y's file.
        if (databaseRepository is null)
        {
            databaseRepository = new DatabaseRepository(terminalPaths.GetAppFilePath(databaseSource.DatabaseName));
        }
        else if (databaseRepository.DatabasePath != terminalPaths.GetAppFilePath(databaseSource.DatabaseName))
        {
            databaseRepository.Dispose();
            databaseRepository = new DatabaseRepository(terminalPaths.GetAppFilePath(databaseSource.DatabaseName));
        }

        Assert.NotNull(databaseRepository);
        Assert.That(databaseRepository.IsDatabaseAvailable(), "Database is not available");

        // DISTINCT removes repeated value/display pairs; the column names, table name and filter
        // text are inserted into the query exactly as given.
        string commandText = $"SELECT DISTINCT {databaseSource.ValueColumnName}, {databaseSource.DisplayColumnName} FROM {databaseSource.TableName}";

        if (!string.IsNullOrEmpty(databaseSource.WhereFilter))
        {
            commandText += " " + $"WHERE {databaseSource.WhereFilter}";
        }

        var datatable = databaseRepository.GetTable(commandText);

        // A null table or one with no rows yields an empty list.
        if (datatable != null && datatable.Rows.Count > 0)
        {
            var keyValueList = new List<KeyValuePair<string, string>>(datatable.Rows.Count);

            foreach (DataRow data in datatable.Rows)
            {
                var key = data[databaseSource.ValueColumnName].ToString();
                var value = data[databaseSource.DisplayColumnName].ToString();

                // Through ToString, DBNull cells become empty strings, so rows holding nulls are
                // still added with empty text.
                if (key is not null && value is not null)
                {
                    keyValueList.Add(new KeyValuePair<string, string>(key, value));
                }
            }

            return keyValueList;
        }

        return new List<KeyValuePair<string, string>>(0);
    }

    /// <summary>
    /// Further calls do nothing more, and a later lookup opens a new repository.
    /// </summary>
    public void Dispose()
    {
        databaseRepository?.Dispose();
        databaseRepository = null;
    }
}
