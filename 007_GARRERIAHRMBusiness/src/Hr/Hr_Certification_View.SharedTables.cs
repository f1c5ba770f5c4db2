// Members the pieces of Hr_Certification_View use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Certification_View
    {
        private static System.Data.DataTable c268151e2aff9b09230af56e2c7b96509 = new System.Data.DataTable();
        private static System.Data.DataSet c30e4d147a0c31ea95bdbc4a178d570c0 = new System.Data.DataSet();
        private static System.Data.DataSet c9c86db8b72280edfa32b47874a818427 = new System.Data.DataSet();
        private static System.Data.DataTable tblPositionNew = new System.Data.DataTable();
    }
}
