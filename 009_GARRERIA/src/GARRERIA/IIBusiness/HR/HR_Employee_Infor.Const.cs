namespace GARRERIA.IIBusiness.HR
{
    /// <summary>
    /// Values Hr_Employee_Infor uses: the joiner of address parts, the date format of the
    /// UPDATE_DATE_EMPLOYEE system variable and the ACCEPT_STATUS values of accepted and
    /// inactive records.
    /// </summary>
    internal static class Const
    {
        public const string SEPERATE_CHAR = ", ";
        public const string DATETIME_FORMAT = "yyyy-MM-dd";
        public const int ACCEPTED_RECORD = 1;
        public const int INACTIVE = 0;
    }
}
