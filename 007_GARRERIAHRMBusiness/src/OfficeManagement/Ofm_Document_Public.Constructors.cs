using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Document_Public
    {
        /// <summary>
        /// The constructor that Ofm_Directive_Document.PublicDocument calls (ftsmain, isempty, nodanhmuc),
        /// made as the other document classes make theirs: the rows are loaded unless isempty.
        /// </summary>
        public Ofm_Document_Public(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, OFM.DM_OFM_DOCUMENT, nodanhmuc)
        {
            this.IsOrganizationFilter = SystemConst.ORGANIZATION_FILTER;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
