/*
 * Currency entity with an int code, a description and a longer description under MessagePack key
 * 100.
 */
namespace Dralelin;

using MessagePack;
using System.ComponentModel.DataAnnotations;
using Dralelin.Infrastructure;
using KeyAttribute = MessagePack.KeyAttribute;

[MessagePackObject]
public sealed class Waehrung:CodeLongTextEntity<int>
{
	[Key(100)]
	[Display(Name = "Währung")]
	public string DescriptionLang { get; set; }
}
