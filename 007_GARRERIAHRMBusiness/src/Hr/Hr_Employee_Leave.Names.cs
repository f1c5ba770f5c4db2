// Names that callers read as Hr_Employee_Leave.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave
    {
        public const string Create_Date = "Create_Date";
        public const string End_Date = "End_Date";
        public const string Job_Tran_Id = "Job_Tran_Id";
        public const string Pr_Organization_Id = "Pr_Organization_Id";
        public const string Start_Date = "Start_Date";
        /// <summary>The table the class stands for, read as Hr_Employee_Leave.TableName where no instance is at hand.</summary>
        public new const string TableName = "Hr_Employee_Leave";
    }
}
