// Members the other pieces of Dm_Position_Politics use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Position_Politics
    {
        private const string Fld_Position_Politics_Len = "Position_Politics_Len";
        private const string Fld_Position_Type_Len = "Position_Type_Len";
        private const string Fld_Position_Name_Len = "Position_Name_Len";
        private const string Fld_Party_Cell_Name_Len = "Party_Cell_Name_Len";
        private const string Fld_Party_Cell_Type_Len = "Party_Cell_Type_Len";
    }
}
