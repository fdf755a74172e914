/*
 * Request filters for MassenlaufArten, where LoadManuelleMassenlaeufe defaults to true, and for
 * the lines of one MassenlaufId with its MassenlaufTyp.
 */
namespace Dralelin.Modules.Massenlaeufe.Requests;

public class MassenlaufArtenRequestContext
{
    public bool NurAktiveLaden { get; set; }

    public bool LoadManuelleMassenlaeufe { get; set; } = true;
}

public class MassenlaufZeilenRequestContext
{
    public int MassenlaufId { get; set; }

    public MassenlaufTyp MassenlaufTyp { get; set; }
}
