/*
 * Tests whether a user permission applies to the table behind this detail form's data object.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System;
using System.ComponentModel;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Compares the permission's table name with the form's data object table name through the
        /// shared comparer; a null permission throws when its TableName is read.
        /// </summary>
        private bool MatchesDataObjectTable(UserPermission permission) => global::Resources.StringComparer.AreEqual(permission.TableName, base.DataObject.TableName);
    }
}
