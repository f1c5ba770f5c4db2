// Names that Hr_Employee_Politics_Level.cs reads as Dmdoituongtable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dmdoituongtable
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
