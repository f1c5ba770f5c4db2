// Names that callers read as Hr_Employee_Contract.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        public const string FLD_ID_CONTRACT_TYPE = "ID_CONTRACT_TYPE";
    }
}
