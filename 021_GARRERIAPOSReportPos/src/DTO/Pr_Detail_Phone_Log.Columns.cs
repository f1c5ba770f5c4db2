namespace GARRERIA.POSBusiness.Pos.Pr_Detail_Phone_Log.DTO
{
    /// <summary>
    /// Column names of DM_PR_DETAIL_PHONE_LOG as Rpt_Pr_Detail_Phone_LogDetail names them (the
    /// member's name is the column). No file of the first commit holds this class; written from
    /// its caller, with the one column it reads.
    /// </summary>
    public class Pr_Detail_Phone_Log
    {
        public enum Columns
        {
            ORGANIZATION_ID
        }
    }
}

namespace GARRERIA.POSBusiness.Pos.Pr_Detail.DTO
{
    /// <summary>
    /// Column names of DM_PR_DETAIL as Rpt_Pr_Detail_Phone_LogDetail names them (the member's name
    /// is the column). No file of the first commit holds this class; written from its caller,
    /// with the one column it reads.
    /// </summary>
    public class Pr_Detail
    {
        public enum Columns
        {
            PR_DETAIL_ID
        }
    }
}
