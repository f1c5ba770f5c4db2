// Members the pieces of Hr_Employee_Contract use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        private System.DateTime _dtContract;
        private string cd052bed0243f111206535f00394a6961 = string.Empty;
        private string c13b30f81dc8b3575a32c317b530ea018 = string.Empty;
        private bool mBusiness_first;
        private string mWorkingYear = string.Empty;
        private string L_str_month = string.Empty;
        private System.DateTime L_dtServer;

        /// <summary>The contract table and its key column, as Hr_Employee_Go_Back_To_Work loads the contract lookup with them.</summary>
        public string CONTRACT_TABLENAME { get { return TableNameOrig; } }
        public string CONTRACT_ID { get { return Fields.CONTRACT_ID; } }
    }
}
