// Members the other pieces of Dm_Rating_Register use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Rating_Register
    {
        private const string Fld_Rating_Register_Code_Len = "Rating_Register_Code_Len";
        private const string Fld_Rating_Register_Name_Len = "Rating_Register_Name_Len";
    }
}
