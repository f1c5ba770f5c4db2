// Members the other pieces of Import_Dm_From_Excel use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        private short c212db79137bbc2a90b81c555a919d1c8;
        private decimal c9800d4b12654aaa66dd8ae3b1e4297a3;
        private int cdb8f2580d6ec8cb7bc1d25fd206fd853;
    }
}
