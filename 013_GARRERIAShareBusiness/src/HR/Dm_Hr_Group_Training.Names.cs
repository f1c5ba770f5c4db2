namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Group_Training
    {
        public const string DM_HR_GROUP_TRAINING = "DM_HR_GROUP_TRAINING";

        // The statements of LoadData, LoadEmptyData and GetGroup_Training_Name; their text is not
        // in the tree (empty: they load nothing).
        private const string SqlDmHrGroupTrainingLoadData = "";
        private const string SqlDmHrGroupTrainingLoadEmptyData = "";
        private const string SqlDmHrGroupTrainingGetName = "";
    }
}
