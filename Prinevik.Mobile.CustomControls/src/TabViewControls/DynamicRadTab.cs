/*
 * Pairs a tab's title text with the view shown as its content.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.CustomControls.TabViewControls;

public sealed class DynamicRadTab
{
    public required string Title { get; set; }

    public required View View { get; set; }
}
