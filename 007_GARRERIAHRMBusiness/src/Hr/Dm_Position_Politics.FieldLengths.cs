// Members the other pieces of Dm_Position_Politics use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Position_Politics
    {
        private const int Fld_Position_Politics_Len = 0;
        private const int Fld_Position_Type_Len = 0;
        private const int Fld_Position_Name_Len = 0;
        private const int Fld_Party_Cell_Name_Len = 0;
        private const int Fld_Party_Cell_Type_Len = 0;
        private const string Fld_Note = "Note";
        private const int Fld_Note_Len = 0;
    }
}
