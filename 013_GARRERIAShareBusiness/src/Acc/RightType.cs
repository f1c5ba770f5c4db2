namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Right codes stored in the organization mapping (written from its callers).
    /// </summary>
    public static class RightType
    {
        public const string APPROVE = "APPROVE";
    }
}
