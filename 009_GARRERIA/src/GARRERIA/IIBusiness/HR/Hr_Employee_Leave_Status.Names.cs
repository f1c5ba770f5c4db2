namespace GARRERIA.IIBusiness.HR
{
    /// <summary>
    /// The windows whose client messages Hr_Employee_Leave_Status looks up (by name).
    /// </summary>
    internal enum WindowId
    {
        HR
    }

    internal static class MsgClient
    {
        /// <summary>
        /// The message id of a client message of a window: the window name and the code, joined by '_'.
        /// </summary>
        internal static string GetMsgClientCode(string window, string code)
        {
            return window + "_" + code;
        }
    }
}
