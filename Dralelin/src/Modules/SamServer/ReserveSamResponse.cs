/*
 * Response to a Sam reservation, with a status, session and Sam ids, Version, LoadKeyZaehler and
 * BetreiberId. The parameterless constructor starts at Error, so a response counts as failed until
 * Status becomes OK. The attribute on IsStatusOk tells the compiler that SessionId, SamId, Version
 * and BetreiberId are non-null whenever it returns true.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dralelin.Modules.SamServer;

public sealed class ReserveSamResponse
{
    private string version;

    public ReserveSamResponse()
    {
        Status = SamRequestStatus.Error;
    }

    public ReserveSamResponse(SamRequestStatus statusCode)
    {
        Status = statusCode;
    }

    public SamRequestStatus Status { get; set; }

    [MemberNotNullWhen(returnValue: true, members: [nameof(SessionId), nameof(SamId), nameof(Version), nameof(BetreiberId)])]
    public bool IsStatusOk => Status == SamRequestStatus.OK;

    public string SessionId { get; set; }
    public string SamId { get; set; }

    public string Version
    {
        get => version;
        set
        {
            version = value;
            // A null value passes through, because the null-conditional comparison is false for
            // null; "11001" becomes "1100", while "110" stays as it is.
            if (version?.Length > 4)
            {
                version = "1100";
            }
        }
    }

    public uint LoadKeyZaehler { get; set; }
    public string BetreiberId { get; set; }

    public override string ToString()
    {
        return $"StatusCode:{Status}, SessionId:{SessionId}, SamId:{SamId}, Version:{Version}";
    }
}
