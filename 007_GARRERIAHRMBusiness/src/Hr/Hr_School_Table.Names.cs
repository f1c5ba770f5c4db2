// Names that Hr_Employee_Education.cs reads as Hr_School_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_School_Table
    {
        public const int g_School_Code_Length = int.MaxValue; // the code length the lookup table allows: none is known, so none is refused
    }
}
