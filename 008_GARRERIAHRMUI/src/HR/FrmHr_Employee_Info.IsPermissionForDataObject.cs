/*
 * Decides whether a user permission applies to this employee form by matching the permission's
 * table name to the table of the form's data object.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Tools;
using System;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// userPermission must be non-null, since its TableName is read directly.
        /// </summary>
        private bool IsPermissionForDataObject(UserPermission userPermission)
        {
           return global::Resources.StringComparer.AreEqual(userPermission.TableName, base.DataObject.TableName);
        }
    }
}
