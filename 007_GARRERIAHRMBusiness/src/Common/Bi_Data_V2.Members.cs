// Members the other pieces of Bi_Data_V2 use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Common
{
    partial class Bi_Data_V2
    {
        private int StatusPerEmp;
        private int ProblemEmpPer;
    }
}
