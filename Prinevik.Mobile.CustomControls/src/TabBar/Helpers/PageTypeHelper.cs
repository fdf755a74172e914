/*
 * On first use, builds one route lookup of every IPageType instance exposed as a public static
 * property of a concrete IPageType class. The search covers the assemblies loaded at that moment.
 * GetPageTypeByRoute then answers only from that cache, so page types in assemblies loaded later
 * are never found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prinevik.Mobile.CustomControls.TabBar.Domain;

namespace Prinevik.Mobile.CustomControls.TabBar.Helpers
{
    public static class PageTypeHelper
    {
        // Variablendeklaration
        private static readonly Dictionary<string, IPageType> PageTypeCache;

        // Statischer Konstruktor
        static PageTypeHelper()
        {
            // The static constructor runs once, before the first call, so the reflection scan
            // costs only once per process.
            PageTypeCache = new Dictionary<string, IPageType>();
            LoadPageTypes();
        }

        // Methoden
        private static void LoadPageTypes()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in assemblies)
            {
                Type[] loadableTypes;
                try
                {
                    loadableTypes = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // An assembly with some unloadable types still contributes the types that did
                    // load; the null entries are dropped.
                    loadableTypes = ex.Types.Where(t => t != null).ToArray();
                }
                var types = loadableTypes
                    .Where(t => typeof(IPageType).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
                foreach (var type in types)
                {
                    var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                        .Where(p => typeof(IPageType).IsAssignableFrom(p.PropertyType));
                    foreach (var property in properties)
                    {
                        // Properties that return null are skipped.
                        if (property.GetValue(null) is IPageType pageType)
                        {
                            // When two instances share a route, the one scanned last replaces the
                            // earlier one.
                            PageTypeCache[pageType.Route] = pageType;
                        }
                    }
                }
            }
        }

        public static IPageType GetPageTypeByRoute(string route)
        {
            // A route that no scanned page type declared returns null rather than throwing.
            return PageTypeCache.TryGetValue(route, out var pageType) ? pageType : null;
        }
    }
}
