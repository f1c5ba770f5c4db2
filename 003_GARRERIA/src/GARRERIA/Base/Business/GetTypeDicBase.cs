/*
 * Static lookups from a table name to the list, edit-list and edit-detail form types.
 * FrmDm_Pr_Detail_List is aliased from GARRERIA.ShareUI.Acc, and dm_tax_office, dm_pr_detail and
 * dm_rec_pr_detail all open that same list form. The edit-list and edit-detail lookups know only
 * dm_organization and dm_pr_detail.
 */
using System;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using FrmDm_Pr_Detail_List = GARRERIA.ShareUI.Acc.FrmDm_Pr_Detail_List;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Maps a table name, compared in lower case, to the form types that open for it. Names not
    /// listed throw GARRERIAException with MSG_GETTYPELIST_ERROR, and a null name throws before the
    /// switch.
    /// </summary>
    public class GetTypeDicBase
    {
        #region GetTypeList
        public static System.Type GetTypeList(string tablename)
        {
            // Lower-casing makes the match case-insensitive: "DM_Tax_Office" becomes
            // "dm_tax_office" and returns the partner list form.
            string frmdictype = tablename.ToLower();
            switch (frmdictype)
            {
                case "dm_tax_office":
                case "dm_pr_detail":
                case "dm_rec_pr_detail":
                    {
                        return typeof(FrmDm_Pr_Detail_List);
                    }
                default:
                    {
                        throw (new GARRERIAException("MSG_GETTYPELIST_ERROR"));
                    }
            }
        }
        #endregion

        /// <summary>
        /// Unlike GetTypeList, this lookup has no tax office or receivable entries, so those names
        /// throw here.
        /// </summary>
        public static System.Type GetTypeEditList(string tablename)
        {
            string frmdictype = tablename.ToLower();
            switch (frmdictype)
            {
                case "dm_organization":
                    {
                        return typeof(FrmDm_Organization_EditList);
                    }
                case "dm_pr_detail":
                    {
                        return typeof(FrmDm_Pr_Detail_EditList);
                    }
                default:
                    {
                        throw (new GARRERIAException("MSG_GETTYPELIST_ERROR"));
                    }
            }
        }

        #region GetTypeEditDetail
        /// <summary>
        /// Same two names as GetTypeEditList, mapped to the edit-detail forms.
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            string frmdictype = tablename.ToLower();
            switch (frmdictype)
            {
                case "dm_organization":
                    {
                        return typeof(FrmDm_Organization_EditDetail);
                    }
                case "dm_pr_detail":
                    {
                        return typeof(FrmDm_Pr_Detail_EditDetail);
                    }
                default:
                    {
                        throw (new GARRERIAException("MSG_GETTYPELIST_ERROR"));
                    }
            }
        }
        #endregion
    }
}
