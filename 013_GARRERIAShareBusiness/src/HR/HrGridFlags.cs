namespace GARRERIA.ShareBusiness.HR
{
    // The flag LoadFields of these lists compares with "1" for the last GetFieldInfo argument:
    // "1" gives every field true, as the other business classes pass it.
    public partial class Dm_Districts
    {
        private const string DataGridNotEdit_CreateShow = "1";
    }

    public partial class Dm_Document
    {
        private const string DataGridNotEdit_CreateShow = "1";
    }

    public partial class Dm_Education
    {
        private const string DataGridNotEdit_CreateShow = "1";
    }
}
