namespace Dralelin.MaaS.Service.PaymentProvider
{
    #region Enums

    ///<summary> 
    /// <para>
    /// Currency of the account
    /// </para> 
    ///</summary> 
    public enum Currency
    {
        /// <summary>
        /// Euro is the only value and the zero default, so every account reads as euro.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("Euro")] Euro = 0,
    }
    
    ///<summary> 
    /// <para>
    /// Gender of the user
    /// </para> 
    ///</summary> 
    public enum Gender
    {
        /// <summary>
        /// Male is zero and therefore the default, so an unset gender field reads as male.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("Male")] Male = 0,
        [global::Google.Protobuf.Reflection.OriginalName("Female")] Female = 1,
        [global::Google.Protobuf.Reflection.OriginalName("Divers")] Divers = 2,
    }
    
    #endregion  

}
