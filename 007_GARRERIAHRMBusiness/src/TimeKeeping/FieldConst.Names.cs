// Names that Hr_Time_Work_V4_Tmp.LoadFields.cs read as FieldConst.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FieldConst
    {
        public const string Code = "Code";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string Date = "Date";
        public const string Description = "Description";
        public const string Guid = "Guid";
        public const string Id = "Id";
        public const string ModifiedBy = "ModifiedBy";
        public const string ModifiedDate = "ModifiedDate";
        public const string Remark = "Remark";
        public const string Status = "Status";
    }
}
