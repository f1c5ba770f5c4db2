// Names that Hr_Request_Err_Timekeeping.cs read as SalaryDepartsAllowances.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SalaryDepartsAllowances
    {
        public const string Reason_Err_Id_FieldName = "Reason_Err_Id_FieldName";
        public const string Reason_Hr_Request_Sup_Group_Id_FieldName = "Reason_Hr_Request_Sup_Group_Id_FieldName";
    }
}
