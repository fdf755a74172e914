/*
 * Transport company with a string code, a Dienststelle flag and a list of Sam entries; the list
 * and the description start non-null.
 */
namespace Dralelin;

using MessagePack;
using System;
using System.Collections.Generic;
using Dralelin.Modules.DralelinStamm;

[Serializable]
[MessagePackObject]
public sealed class VerkehrsUnternehmen:StringCodeLongTextEntity
{
	public VerkehrsUnternehmen()
	{
		Description = string.Empty;
	}

	[Key(100)]
	public bool IstDienststelle { get; set; }

	[Key(101)]
	public List<Sam> Sams { get; set; } = new List<Sam>();
}
