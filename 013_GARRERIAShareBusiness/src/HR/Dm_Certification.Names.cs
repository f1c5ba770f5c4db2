namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Certification
    {
        private const string fldcertification_id = "certification_id";
        private const string fldcertification_name = "certification_name";
        private const string fldcreated_by = "created_by";
        private const string fldcreated_date = "created_date";
        private const string fldvalid_month = "valid_month";
        private const string fldcertification_type_id = "certification_type_id";
        private const string fldcer_notification_id = "cer_notification_id";
        private const string fldcer_notifi_report_id = "cer_notifi_report_id";
    }

    /// <summary>
    /// Select lists and filters the certification lookups are loaded with; their text is not in
    /// the tree (empty).
    /// </summary>
    internal static class FTSSQLSelectCollection
    {
        public const string SELECT_certification_type = "";
        public const string SELECT_certification_notification = "";
        public const string KEY_COM = "";
    }
}
