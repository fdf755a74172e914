/*
 * Serializable two-value mode: None is implicitly 0 and the default, Adapter is 1.
 */
using System;

namespace Dralelin.Modules.VdvKa.Kose
{
    [Serializable]
    public enum KoseModus
    {
        None,
        Adapter
    }
}
