// Members of Pr_Salary_Advance_Rq that its code uses and does not declare.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Salary_Advance_Rq
    {
        /// <summary>The key column of the requests, the one field LoadFields flags false.</summary>
        private const string ColKey = "PR_ADV_RQ_ID";
    }
}
