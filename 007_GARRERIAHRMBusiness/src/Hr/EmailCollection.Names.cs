// Names that Hr_Employee_EContract.cs reads as EmailCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class EmailCollection
    {
        public const string Director_Register_EConTract_To_Employee = "Director_Register_EConTract_To_Employee";
        public const string Director_Register_EConTract_To_Manager = "Director_Register_EConTract_To_Manager";
        public const string EContract_Notify_Sign = "EContract_Notify_Sign";
        public const string NotifyForEmployeeHSM = "NotifyForEmployeeHSM";
        public const string NotifyForEmployeeOTP = "NotifyForEmployeeOTP";
        public const string NotifyForEmployeeSignToken = "NotifyForEmployeeSignToken";
    }
}
