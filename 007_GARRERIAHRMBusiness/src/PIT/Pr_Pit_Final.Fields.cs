// Members of Pr_Pit_Final that its code uses and does not declare.
namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Final
    {
        /// <summary>The select of the table's rows, to which LoadData adds its year filter.</summary>
        private string CommandSelect
        {
            get { return "SELECT * FROM " + TableNameOrig; }
        }
    }
}
