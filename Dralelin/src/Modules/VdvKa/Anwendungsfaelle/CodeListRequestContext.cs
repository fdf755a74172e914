namespace Dralelin.Modules.VdvKa.Anwendungsfaelle;

/// <summary>
/// Request context for loading one code list, chosen by its code type.
/// </summary>
public sealed class CodeListRequestContext
{
    /// <summary>
    /// Gets or sets <see cref="CodeTypEnum"/>.
    /// </summary>
    /// <value><see cref="CodeTypEnum"/>.</value>
    public CodeTypEnum CodeTyp { get; set; }

    /// <summary>
    /// Parameterless constructor, so serializers can create the object and set CodeTyp afterwards.
    /// </summary>
    public CodeListRequestContext()
    {
    }

    public CodeListRequestContext(CodeTypEnum codeTyp)
    {
        this.CodeTyp = codeTyp;
    }
}
