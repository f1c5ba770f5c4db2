// Members of Pr_Pit_Detail that Pr_Pit_Detail.LoadAndAddNew.cs and Pr_Pit_Detail.CreateData.cs use and none of its pieces declares.
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail
    {
        /// <summary>The salary lock of the period, created on the first sort load and reused.</summary>
        private Pr_Sa_Lock c4a841666063bdbbc31903bdc2b737e2f;

        /// <summary>The DataSet table CreateData loads its source rows into.</summary>
        private const string C_TABLE = "C_TABLE";
        /// <summary>The kinds of data (TypeData) CreateData builds.</summary>
        private const string C_D = "C_D";
        private const string C_O_C = "C_O_C";
        private const string C_N_C = "C_N_C";
        private const string C_FILTER_ORGANIZATION = "C_FILTER_ORGANIZATION";
        private const string C_CLOSE_FILTER = "C_CLOSE_FILTER";
        private const string C_ORGANIZATION_ALIAS = "C_ORGANIZATION_ALIAS";
    }
}
