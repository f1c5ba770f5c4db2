namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// What SSR_DeleteEnrollData removes from a ZKTeco terminal, passed as its backup number:
    /// 11 removes all finger templates of the user and keeps the user, 12 removes the user with
    /// all templates.
    /// </summary>
    public enum DelFingerType
    {
        OjbectWithoutTemplate = 11,
        DeleteUserTemplate = 12
    }
}
