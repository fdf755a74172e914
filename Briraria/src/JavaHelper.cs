/*
 * Finds a Java installation folder on Windows. A non-empty JAVA_HOME environment variable wins.
 * Otherwise the local-machine registry is searched for the runtime key in the 32-bit view, then in
 * the 64-bit view, and finally for the JDK key in the 64-bit view. Null means no source gave a
 * path.
 */
using Microsoft.Win32;
using System.Runtime.Versioning;

namespace Briraria;

public static class JavaHelper
{
    [SupportedOSPlatform("windows")]
    public static string? GetJavaInstallationPath()
    {
        string? javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
        if (!string.IsNullOrEmpty(javaHome))
        {
            return javaHome;
        }
        // Check for 32-bit Java
        string? javaKeyPath = GetJavaInstallationPathFromRegistry(RegistryView.Registry32, "Java Runtime Environment");
        if (string.IsNullOrEmpty(javaKeyPath))
        {
            // Check for 64-bit Java
            javaKeyPath = GetJavaInstallationPathFromRegistry(RegistryView.Registry64, "Java Runtime Environment");
        }
        if (string.IsNullOrEmpty(javaKeyPath))
        {
            // Check for OpenJDK
            javaKeyPath =  GetJavaInstallationPathFromRegistry(RegistryView.Registry64, "JDK");
        }
        return javaKeyPath;
    }

    [SupportedOSPlatform("windows")]
    private static string? GetJavaInstallationPathFromRegistry(RegistryView registryView, string subFolder)
    {
        // Each lookup reads the CurrentVersion value under the JavaSoft key, then the JavaHome
        // value of the subkey named by that version. Any missing key or value yields null.
        var javaKey = "SOFTWARE\\JavaSoft\\" + subFolder + "\\";

        using RegistryKey? baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView);
        using RegistryKey? key = baseKey?.OpenSubKey(javaKey);
        var currentVersion = key?.GetValue("CurrentVersion")?.ToString();
        // Without a version name there is no subkey to open.
        if (currentVersion == null)
            return null;
        using RegistryKey? subKey = key?.OpenSubKey(currentVersion);
        return subKey?.GetValue("JavaHome")?.ToString();
    }
}
