// Members of Si_Option that its code uses and does not declare.
namespace GARRERIA.HRMBusiness.SI
{
    public partial class Si_Option
    {
        /// <summary>The database table the options are read from.</summary>
        private string _tablename
        {
            get { return TableNameOrig; }
        }
    }
}
