namespace GARRERIA.Base.Systems
{
    /// <summary>Display formats and message ids shared by the forms. Partial: other parts add their own members.</summary>
    public static partial class GARRERIAMessage
    {
        /// <summary>Date and time in the Japanese order (year/month/day).</summary>
        public const string DateTimeFormatJP = "yyyy/MM/dd HH:mm:ss";

        /// <summary>Message id of "this field must be filled".</summary>
        public const string MANDATORY_FILL = "MANDATORY_FILL";
    }
}
