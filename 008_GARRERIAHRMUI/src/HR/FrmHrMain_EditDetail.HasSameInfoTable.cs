/*
 * Tells whether a user permission targets the same table as the employee's HR info record, by
 * comparing the permission's table name with that record's.
 */
using System;

using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.LookAndFeel;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        private bool HasSameInfoTable(UserPermission permission)
        {
            // Needs permission, employeeMain and its Hr_Info to be non-null, and Hr_Info must be
            // an ObjectBase or the cast throws.
            return global::Resources.StringComparer.AreEqual(permission.TableName, ((ObjectBase)employeeMain.Hr_Info).TableName);
        }
    }
}
