/*
 * Result types for password and account operations, each carrying a WasSuccessful flag and an
 * optional Message. Static factories build the error form with a message and the success form.
 * Parameterless constructors remain available, so callers can also set the properties directly.
 */
namespace Dralelin.Modules.Benutzerverwaltung
{
    public sealed class ChangePasswordResponse
    {
        public ChangePasswordResponse()
        {
        }
        
        public static RegisterMtAccountResponse CreateErrorResponse(string message)
        {
            return new RegisterMtAccountResponse { WasSuccessful = false, Message = message };
        }

        public static RegisterMtAccountResponse CreateSuccessResponse(string message)
        {
            return new RegisterMtAccountResponse { WasSuccessful = true, Message = message };
        }

        public bool WasSuccessful { get; set; }

        public string Message { get; set; }
    }
    
    /// <summary>
    /// Outcome of deleting a password.
    /// </summary>
    public sealed class DeletePasswordResponse
    {
        public DeletePasswordResponse()
        {
        }
        
        /// <summary>
        /// Failure with WasSuccessful false and the given message.
        /// </summary>
        public static DeletePasswordResponse CreateErrorResponse(string message) {
            return new DeletePasswordResponse { WasSuccessful = false, Message = message };
        }

        /// <summary>
        /// On success Message stays null, so a caller should not expect text there.
        /// </summary>
        public static DeletePasswordResponse CreateSuccessResponse() {
            return new DeletePasswordResponse { WasSuccessful = true };
        }

        public bool WasSuccessful { get; set; }

        public string Message { get; set; }
    }
    
    /// <summary>
    /// Outcome of registering an account.
    /// </summary>
    public sealed class RegisterMtAccountResponse
    {
        public RegisterMtAccountResponse()
        {
        }
        
        /// <summary>
        /// Failure with the given message.
        /// </summary>
        public static RegisterMtAccountResponse CreateErrorResponse(string message)
        {
            return new RegisterMtAccountResponse { WasSuccessful = false, Message = message };
        }

        /// <summary>
        /// Success keeps a message, unlike the delete and reset success forms.
        /// </summary>
        public static RegisterMtAccountResponse CreateSuccessResponse(string message)
        {
            return new RegisterMtAccountResponse { WasSuccessful = true, Message = message };
        }

        public bool WasSuccessful { get; set; }

        public string Message { get; set; }
    }
    
    /// <summary>
    /// Outcome of a password reset.
    /// </summary>
    public sealed class ResetPasswordResponse
    {
        public ResetPasswordResponse()
        {   
        }

        public static ResetPasswordResponse CreateErrorResponse(string message) {
            return new ResetPasswordResponse { WasSuccessful = false, Message = message };
        }

        /// <summary>
        /// On success Message stays null.
        /// </summary>
        public static ResetPasswordResponse CreateSuccessResponse () {
            return new ResetPasswordResponse { WasSuccessful = true };
        }

        public bool WasSuccessful { get; set; }

        public string Message { get; set; }
    }
}
