// Names that FrmHr_Employee_Situation_Month reads as Constant.TableName.X (tables of the object's
// DataSet it walks) and Constant.FieldInfo.X (the columns of those rows that name its fields).
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Constant
    {
        public static class TableName
        {
            public const string dtbRegisterShift = "dtbRegisterShift";
            public const string dtbOT_Form = "dtbOT_Form";
        }
        public static class FieldInfo
        {
            public const string Description = "Description";
            public const string OT_Form_Description = "OT_Form_Description";
        }
    }
}
