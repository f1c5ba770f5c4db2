// Names that Dg_Device_Organization.cs, Dg_Shift_Work.cs read as LangFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LangFields
    {
        public const string id = "id";
        public const string id_machine_number = "id_machine_number";
        public const string id_shift_work = "id_shift_work";
        public const string id_sn = "id_sn";
        public const string id_softWare = "id_softWare";
        public const string name = "name";
        public const string name_number_algorithm = "name_number_algorithm";
        public const string name_shift_work = "name_shift_work";
        public const string note = "note";
        public const string organization = "organization";
        public const string other_name = "other_name";
        public const string sign_shift_work = "sign_shift_work";
        public const string sn = "sn";
    }
}
