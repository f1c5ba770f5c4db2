// Members the other pieces of Bi_Data_V2 use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Common
{
    partial class Bi_Data_V2
    {
        private int StatusPerEmp;
        private int ProblemEmpPer;

        // Other names the pieces give the program main the class was made with.
        private GARRERIA.Base.Systems.GARRERIAMain CurrentSystem { get { return mGARRERIAMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain cb8973ed4db7270eff8905dee5ad823a7 { get { return mGARRERIAMain; } }
    }
}
