// Members the other pieces of Rpt_Hr_Employee_Matrix use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    partial class Rpt_Hr_Employee_Matrix
    {
        // The program main of the report, under the name LoadData reads it by.
        private GARRERIA.Base.Systems.GARRERIAMain myMain { get { return GARRERIAMain; } }
    }
}
