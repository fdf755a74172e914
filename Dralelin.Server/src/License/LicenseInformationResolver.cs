/*
 * Expresses license tokens as a class attribute and as a token set. LicenseTokenAttribute turns
 * project names into upper-case tokens and checks membership. LicenseTokenContainer holds a token
 * array, derives reduced copies with But, and converts to and from arrays and lists.
 */
using Dralelin.Infrastructure.Configuration;
using Briraria.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Dralelin.License;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class LicenseTokenAttribute : Attribute
{

    public LicenseTokenAttribute(ProjectName projectName)
        : this([ConvertProjectNameToString(projectName)])
    {
    }

    public LicenseTokenAttribute(params ProjectName[] projectNames)
        : this(projectNames
            .Select(ConvertProjectNameToString)
            .ToArray())
    {
    }

    /// <summary>
    /// Every constructor ends here, and at least one token is required. Strings are kept as given,
    /// so IsForProject matches them only if they are already upper case.
    /// </summary>
    public LicenseTokenAttribute(params string[] tokens)
    {
        Assert.NotNull(tokens);
        Assert.That(tokens.Length >= 1, "tokens.Length must be greater or equal to 1.");

        Tokens = tokens;
    }

    public bool AllowExclusionOnStartUp { get; set; } = true;

    public IEnumerable<string> Tokens { get; }

    public bool IsForProject(ProjectName projectName)
    {
        return Tokens.Contains(ConvertProjectNameToString(projectName));
    }

    /// <summary>
    /// Example: a member named Alpha becomes ALPHA.
    /// </summary>
    private static string ConvertProjectNameToString(ProjectName projectName)
    {
        return projectName.ToString().ToUpperInvariant();
    }
}


public sealed class LicenseTokenContainer
{
    private readonly string[] tokens;


    /// <summary>
    /// Keeps the passed array itself, whereas the sequence constructor makes a copy.
    /// </summary>
    public LicenseTokenContainer(params string[] tokens)
    {
        Assert.NotNull(tokens);

        this.tokens = tokens;
    }

    public LicenseTokenContainer(IEnumerable<string> tokens)
    {
        Assert.NotNull(tokens);

        this.tokens = tokens.ToArray();
    }

    public LicenseTokenContainer But(params string[] excludedTokens)
    {
        Assert.NotNull(excludedTokens);

        // The remaining tokens keep their order and duplicates; matching is case-sensitive.
        return new LicenseTokenContainer(tokens.Where(t => !excludedTokens.Contains(t)));
    }

    /// <summary>
    /// Both outgoing conversions return fresh copies and map a null container to null.
    /// </summary>
    public static implicit operator string[]?(LicenseTokenContainer? container)
    {
        return container?.tokens.ToArray();
    }

    public static implicit operator List<string>?(LicenseTokenContainer? container)
    {
        return container == null ? null : new List<string>(container.tokens);
    }

    /// <summary>
    /// A null array yields an empty container rather than null; a non-null array is kept by
    /// reference through the params constructor.
    /// </summary>
    public static implicit operator LicenseTokenContainer?(string[]? tokens)
    {
        tokens ??= [];

        return new(tokens);
    }
}
