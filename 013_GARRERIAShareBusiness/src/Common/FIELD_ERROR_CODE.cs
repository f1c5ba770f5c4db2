namespace GARRERIA.ShareBusiness.Common
{
    /// <summary>
    /// Field error kinds that Dm_Template_Details passes as the position of its GARRERIAException.
    /// </summary>
    internal enum FIELD_ERROR_CODE
    {
        REQUIRE_INPUT,
        FORMAT_INVALID
    }
}
