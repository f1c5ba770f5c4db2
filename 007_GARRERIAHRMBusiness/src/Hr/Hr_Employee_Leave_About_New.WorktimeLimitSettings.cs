// Members the other pieces of Hr_Employee_Leave_About_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        private int ced3d95108f31ae9e662f6510ce819cb8;
        private bool c0ec4e36b75cad2bb22c5936d50759e9e;
    }
}
