using System.IO;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria
{
    /// <summary>
    /// Class holding version and copyright information.
    /// </summary>
    public static class AssemblyInfo
    {
        public static string AssemblyTitle(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (attributes.Length > 0) {
                var titleAttribute = (AssemblyTitleAttribute)attributes[0];
                if (!string.IsNullOrEmpty(titleAttribute.Title)) {
                    return titleAttribute.Title;
                }
            }
            return Path.GetFileNameWithoutExtension(assembly.CodeBase) ?? assembly.FullName ?? string.Empty;
        }

        public static string AssemblyVersion(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            return assembly.GetName().Version?.ToString();
        }

        public static string AssemblyDescription(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (attributes.Length == 0) {
                return string.Empty;
            }
            return ((AssemblyDescriptionAttribute)attributes[0]).Description;
        }

        public static string AssemblyProduct(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0) {
                return string.Empty;
            }
            return ((AssemblyProductAttribute)attributes[0]).Product;
        }

        public static string AssemblyCopyright(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributes.Length == 0) {
                return string.Empty;
            }
            return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }

        public static string AssemblyCompany(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (attributes.Length == 0) {
                return string.Empty;
            }
            return ((AssemblyCompanyAttribute)attributes[0]).Company;
        }

        public static string AssemblyInformationalVersion(Assembly assembly)
        {
            Assert.NotNull(assembly, nameof(assembly));

            var attributes = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (attributes.Length == 0) {
                return string.Empty;
            }
            return ((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion;
        }
    }
}
