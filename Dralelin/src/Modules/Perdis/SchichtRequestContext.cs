/*
 * Request key made of staff number, MandantId and reference date.
 */
using System;

namespace Dralelin.Modules.Perdis;

public sealed class SchichtRequestContext
{
    public int PersonalNummer { get; set; }

    public int MandantId { get; set; }

    public DateTime Bezugsdatum { get; set; }
}
