namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Starting values of the id lists the time keeping mails collect.</summary>
    internal static class ID
    {
        public const string LIST_EMPTY = "";
    }
}
