/*
 * Serializable transfer direction; None is last, so the default value 0 is Eingang.
 */
using System;

namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    [Serializable]
    public enum TransferDirection
    {
        Eingang,
        Ausgang,
        None
    }
}
