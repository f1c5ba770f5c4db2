namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Implement_Form
    {
        public const string DM_HR_IMPLEMENT_FORM = "DM_HR_IMPLEMENT_FORM";

        // The statements of LoadData, LoadEmptyData and the name lookup; their text is not in the
        // tree (empty: they load nothing).
        private const string SqlDmHrImplementFormLoadData = "";
        private const string SqlDmHrImplementFormLoadEmptyData = "";
        private const string SqlDmHrImplementFormGetName = "";
    }
}
