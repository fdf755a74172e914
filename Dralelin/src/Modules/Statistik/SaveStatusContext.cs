/*
 * Carries an object Guid, a status id and a table name.
 */
using System;

namespace Dralelin.Modules.Statistik;

public class SaveStatusContext
{
    public Guid ObjectGuid { get; set; }

    public int StatusId { get; set; }

    public string StatusZusweisungsTable { get; set; }
}
