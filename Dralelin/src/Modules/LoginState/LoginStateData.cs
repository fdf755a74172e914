/*
 * Login-state messages: request and response shapes for reading and setting the main user and for
 * logging out. Two of the responses carry no data, and GetMainUserIdResponse returns a nullable
 * ID.
 */
namespace Dralelin.Modules.LoginState;

public class AccountLoginState
{
    public int AccountId { get; set; }

    public LoginStateMainUser State { get; set; }
}

public class GetMainUserIdResponse
{
    public int? MainUserId { get; set; }
}

public sealed class LogoutRequestContext
{
    public int AccountId { get; set; }
}

public class SetMainUserIdRequest
{
    public int AccountId { get; set; }
}

public sealed class SetMainUserIdResponse
{
}

public class LogoutResponse
{
}
