// Column names that FrmHr_Candidates_Collated.cs (008) reads as Hr_Candidates_Collated_Type.X for its grid columns.
namespace GARRERIA.HRMBusiness.Recruitment
{
    public static partial class Hr_Candidates_Collated_Type
    {
        public const string Candidates_ID = "Candidates_ID";
        public const string Collated_ID = "Collated_ID";
        public const string Collated_Name = "Collated_Name";
        public const string Collated_Phone = "Collated_Phone";
        public const string Collated_Email = "Collated_Email";
        public const string SexCodeList = "SexCodeList";
        public const string Collated_Address = "Collated_Address";
        public const string Collated_Relation = "Collated_Relation";
        public const string Create_By = "Create_By";
        public const string Create_Date = "Create_Date";
        public const string Modify_By = "Modify_By";
        public const string Modify_Date = "Modify_Date";
        public const string Lock_By = "Lock_By";
        public const string Lock_Date = "Lock_Date";
    }
}
