namespace GARRERIA.ShareBusiness.HR
{
    public partial class Hr_Level_Permission_Type
    {
        /// <summary>
        /// Whether level is one of the comma list of levels the user holds (as
        /// Hr_Permission_Approval.GetPermission returns them).
        /// </summary>
        public static bool CheckPermission(string listlevel, string level)
        {
            return GARRERIA.Base.Utilities.Functions.InList(level, listlevel);
        }
    }
}
