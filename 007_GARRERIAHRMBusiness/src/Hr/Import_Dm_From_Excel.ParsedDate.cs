// Members the other pieces of Import_Dm_From_Excel use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        private System.DateTime ce2075305a4c29e4be64b70fe9e26a39e;
    }
}
