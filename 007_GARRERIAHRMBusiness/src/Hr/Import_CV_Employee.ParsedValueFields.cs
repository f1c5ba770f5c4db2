// Members the other pieces of Import_CV_Employee use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_CV_Employee
    {
        private decimal _LD;
        private int _YSNID;
        private short _MSTT;
        private short shImportValue;
        private int iImportValue;
    }
}
