namespace GARRERIA.ShareBusiness.Security
{
    public partial class Sec_User_Verify
    {
        // Columns of the verification rows the HRM mail code adds (each value is the name the
        // member states, without its f).
        public const string fOTP = "OTP";
        public const string fDate_Create = "Date_Create";
        public const string fDate_Sent = "Date_Sent";
        public const string fDescription = "Description";
        public const string fHint_Question = "Hint_Question";
        public const string fHint_Answer = "Hint_Answer";
        public const string fNote = "Note";
        public const string fSent_Type = "Sent_Type";
    }
}
