using System;
using System.Collections.Generic;

namespace Briraria.Messages;

/// <summary>
/// Eigenschaften:
/// TextItems => schlüsselWert Liste für formular
/// NegativeButtonName => null wenn nicht vorhanden
/// PositivButtonName
/// Titel: Titel im Tittelbar
/// </summary>
public sealed class DynamicDialog
{
    /// <summary>
    /// Plain settable properties without checks; any of them, including TextItems and both actions,
    /// may be null.
    /// </summary>
    public IDictionary<string, string> TextItems { get; set; }
    public string NegativeButtonName { get; set; }
    public string PositivButtonName { get; set; }
    public string Titel { get; set; }
    public Action PositvButtonAction { get; set; }
    public Action NegativButtonAction { get; set; }
}
