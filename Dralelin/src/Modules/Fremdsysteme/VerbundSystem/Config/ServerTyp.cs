/*
 * Serializable server kinds for transfer configuration; None is 0, the default.
 */
using System;

namespace Dralelin.Modules.Fremdsysteme.VerbundSystem.Config
{
    [Serializable]
    public enum ServerTyp
    {
        None,
        Ftp,
        Http,
        Https,
        WebDav,
        Smb
    }
}
