// Names that callers read as Hr_Employee_Position.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position
    {
        public const string FLD_AUTHORIZED_DATE = "AUTHORIZED_DATE";
        public const string FLD_ID_POSITION = "ID_POSITION";
        public const string RTEmployee_Id = "RTEmployee_Id";
        public const string RTPosition_Id = "RTPosition_Id";
    }
}
