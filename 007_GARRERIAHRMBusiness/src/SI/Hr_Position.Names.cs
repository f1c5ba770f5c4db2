// Names that Si_Ins_Employee.cs read as Hr_Position.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Hr_Position
    {
        public const string HR_POSITION = "HR_POSITION";
        public const string POSITION_ID = "POSITION_ID";
        public const string POSITION_NAME = "POSITION_NAME";
    }
}
