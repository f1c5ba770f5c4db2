// Members the other pieces of Dm_Rating_Register use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Rating_Register
    {
        private const int Fld_Rating_Register_Code_Len = 0;
        private const int Fld_Rating_Register_Name_Len = 0;
        private const string Fld_Note = "Note";
        private const int Fld_Note_Len = 0;
    }
}
