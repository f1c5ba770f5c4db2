using System.Data;

// More members the pieces of Bi_Data_V2 use and no piece of the first commit declares: the data set
// Bi_Data_V2.Mes_Performance_Emp_V3.cs builds its language tables in (ds), and the information table whose rows name the
// procedures Bi_Data_V2.GetDataSet_Public_VipheamThuyet.cs runs (no piece fills it: it has no rows).
namespace GARRERIA.HRMBusiness.Common
{
    partial class Bi_Data_V2
    {
        private DataSet ds;
        private DataTable dataSetInformationTable = new DataTable();
    }
}
