// Members the other pieces of Import_Dm_From_Excel use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        // Status texts read from the packed texts (not in the tree): they read as empty.
        private string cdb98deaeadb389acb6ab40e420e67d66 = string.Empty;
        private string c75498855dc242eb3854515dd090c43e3 = string.Empty;
        private string c8b6174dd16ae7d2dc24d3c95b5222130 = string.Empty;
    }
}
