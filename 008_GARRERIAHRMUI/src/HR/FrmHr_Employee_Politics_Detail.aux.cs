/*
 * Opens the politics edit-list dialog for the current employee from two event handlers, one for
 * veteran status and one for union status. Each handler gives the dialog a title built from its
 * original title, looked-up strings, employeeId and employeeName, shows it modally, then puts the
 * original title back. A Dispose override releases the components container before the base
 * disposal.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Creates the dialog with the IS_VETERAN status; its two boolean arguments are true when
        /// the looked-up integers are non-zero.
        /// </summary>
        void ShowVeteranEdit(object sender, EventArgs e)
        {
            FrmDm_Develop_Politics_EditList frm = new FrmDm_Develop_Politics_EditList(garreriaMain, employeeId, Hr_Politics_Status.IS_VETERAN, Lookups.IntLookup.Get(647344) != 0, Lookups.IntLookup.Get(647348) != 0, userPermissions);

            string originalTitle = frm.Text;

            // The array size and every slot index come from IntLookup, so the order of the title,
            // the looked-up strings, the id and the name in the joined text depends on those
            // values.
            string[] parts = Resources.StringArrayFactory.Create2(Lookups.IntLookup.Get(647352));
            parts[Lookups.IntLookup.Get(647356)] = originalTitle;
            parts[Lookups.IntLookup.Get(647360)] = Lookups.StringLookup.Get(1701420);
            parts[Lookups.IntLookup.Get(647364)] = employeeId;
            parts[Lookups.IntLookup.Get(647368)] = Lookups.StringLookup.Get(26727);
            parts[Lookups.IntLookup.Get(647372)] = employeeName;
            frm.Text = Resources.StringConcatenator.Join(parts);
            // ShowDialog blocks until the dialog closes, so the title is restored only after the
            // user is done with it.
            frm.ShowDialog();
            frm.Text = originalTitle;
        }
        /// <summary>
        /// Works like ShowVeteranEdit, but passes IS_UNION and uses its own lookup keys.
        /// </summary>
        void ShowUnionEdit(object sender, EventArgs e)
        {
            FrmDm_Develop_Politics_EditList frm = new FrmDm_Develop_Politics_EditList(garreriaMain, employeeId, Hr_Politics_Status.IS_UNION, Lookups.IntLookup.Get(647376) != 0, Lookups.IntLookup.Get(647380) != 0, userPermissions);
            string originalTitle = frm.Text;

            string[] parts = Resources.StringArrayFactory.Create2(Lookups.IntLookup.Get(647384));
            parts[Lookups.IntLookup.Get(647388)] = originalTitle;
            parts[Lookups.IntLookup.Get(647392)] = Lookups.StringLookup.Get(1701420);
            parts[Lookups.IntLookup.Get(647396)] = employeeId;
            parts[Lookups.IntLookup.Get(647400)] = Lookups.StringLookup.Get(26727);
            parts[Lookups.IntLookup.Get(647404)] = employeeName;
            frm.Text = Resources.StringConcatenator.Join(parts);
            frm.ShowDialog();
            frm.Text = originalTitle;
        }
    }
    public partial class FrmHr_Employee_Politics_Detail : FrmDataEditDetail_Layout
    {

        protected override void Dispose(bool disposing)
        {
            // The components check avoids a null dereference when the form has no components
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
